/*
 * Records one import: its EnumTipoCadastro kind, a registration date and the imported file name.
 */
using ZalvoVio.enumerators;
using System;

namespace ZalvoVio.entity
{
   public class DadosArquivoImportacao
    {
        public EnumTipoCadastro TipoCadastro { get; set; }
        public DateTime DataCadastro { get; set; }
        public string NomeArquivoImportacao { get; set; }
     
    }
}

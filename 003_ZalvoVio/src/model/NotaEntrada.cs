using System;
using System.Collections.Generic;
using ZalvoVio.enumerators;

namespace ZalvoVio.model
{
    /// <summary>
    /// Purchase invoice; like NotaSaida it serves as a search filter too, through the product, CFOP,
    /// end date and period filter.
    /// </summary>
    public class NotaEntrada
    {
        public NotaEntrada()
        {
            ForCli = new model.ForCli();
            Itens = new List<NotaEntradaItem>();
            produto = new Produto();
            cfop = new Cfop();
        }

        public int NfEntradaId { get; set; }
        public int EmpresaId { get; set; }
        public model.ForCli ForCli { get; set; }
        public decimal Serie { get; set; }
        public decimal Numero { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime? dataEmissaoFinal;
        public Produto produto;
        public Cfop cfop;
        public EnumFiltroPeriodoPesquisa filtroPeriodoPesquisa;
        public string NumeroLogCadastro { get; set; }
        public List<NotaEntradaItem> Itens { get; set; }
        public enumerators.EnumUpdate Update { get; set; }
    }
}

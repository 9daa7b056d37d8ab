using System;
using ZalvoVio.enumerators;

namespace ZalvoVio.model
{
    /// <summary>
    /// One import or manual entry (table log_cadastro); as a filter, Null in EstaCancelado and
    /// TipoCadastro means no filter.
    /// </summary>
    public class LogCadastro
    {
        public LogCadastro()
        {
            UsuarioImportacao = new Usuario();
            UsuarioExclusao = new Usuario();
            EstaCancelado = EnumSimNao.Null;
            TipoCadastro = EnumTipoCadastro.Null;
        }

        public int LogCadastroId { get; set; }
        public DateTime DataImportacao { get; set; }
        public DateTime? dataImportacaoFinal;
        public string HoraImportacao { get; set; }
        public string NomeArquivo { get; set; }
        public int QuantidadeRegistroTotal { get; set; }
        public int QuantidadeRegistrosCorretos { get; set; }
        public int QuantidadeRegistrosIncorretos { get; set; }
        public EnumTipoImportacao TipoImportacao { get; set; }
        public string NumeroLog { get; set; }
        public int EmpresaId { get; set; }
        /// <summary>
        /// yyyyMM of the period the entry belongs to.
        /// </summary>
        public int AnoMesReferencia { get; set; }
        public EnumTipoCadastro TipoCadastro { get; set; }
        public EnumSimNao EstaCancelado { get; set; }
        public DateTime? DataExclusao { get; set; }
        public string HoraExclusao { get; set; }
        public string MotivoExclusao { get; set; }
        public Usuario UsuarioImportacao { get; set; }
        public Usuario UsuarioExclusao { get; set; }
    }
}

/*
 * Holds one incoming-invoice import line as raw strings: no field is parsed, so dates, quantities
 * and values stay as read. The error message and the untouched source text are kept on the same
 * object.
 */
namespace ZalvoVioImportacao.model
{
    public class NfEntradaImportacao
    {
        public string cnpjForCli { get; set; }
        public string serie { get; set; }
        public string nrNota { get; set; }
        public string diaEmissao { get; set; }
        public string mesEmissao { get; set; }
        public string anoEmissao { get; set; }
        public string qtdProduto { get; set; }
        public string cdProduto { get; set; }
        public string nrCfop { get; set; }
        public string nrCfopComp { get; set; }
        public string vlBaseCalcSt { get; set; }
        public string vlBaseOpProp { get; set; }
        public string uf { get; set; }
        public string mensagemErro { get; set; }
        /// <summary>
        /// Keeps the input line as read, next to the parsed fields, so the source text stays with
        /// the record.
        /// </summary>
        public string linhaOriginal { get; set; }
    }
}

/*
 * Holds one imported opening-balance row as raw strings: the date in parts, quantity, two ICMS
 * base values, product code and error text.
 */
namespace ZalvoVioImportacao.model
{
    public class SaldoInicialImportacao
    {
        public string diaEmissao { get; set; }
        public string mesEmissao { get; set; }
        public string anoEmissao { get; set; }
        public string qtdProduto { get; set; }
        public string vlBaseIcms { get; set; }
        public string vlBaseOpPropria { get; set; }
        public string cdProduto { get; set; }
        public string mensagemErro { get; set; }
    }
}

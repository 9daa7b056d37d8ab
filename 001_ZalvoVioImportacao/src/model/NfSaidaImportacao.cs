/*
 * Holds one outgoing-invoice import line as raw strings. It has the same fields as the
 * incoming-invoice model except for a single output base value, plus species and the Redução Z
 * counter. Error text and the original line travel with it.
 */
namespace ZalvoVioImportacao.model
{
    public class NfSaidaImportacao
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
        public string vlBaseCalcSaida { get; set; }
        public string uf { get; set; }
        public string mensagemErro { get; set; }
        public string linhaOriginal { get; set; }
        public string especie { get; set; }
        public string numeroContadorReducaoZ { get; set; }
    }
}

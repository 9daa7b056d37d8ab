/*
 * Flat report row linking an output note line to an entry note line for one product and customer,
 * with base and ICMS amounts, the Cfop, and the entry side's CNPJ and name. All twenty members are
 * strings, so the filler owns formatting, and no amount is computed here.
 */
namespace ZalvoVio.model
{
    public class RelatorioCreditoIcmsProprio
    {
        public string cnpjCliente { get; set; }
        public string razaoSocial { get; set; }
        public string cdProduto { get; set; }
        public string dsProduto { get; set; }
        public string vlAliqProduto { get; set; }
        public string dtEmissaoSaida { get; set; }
        public string serieSaida { get; set; }
        public string nrNotaSaida { get; set; }
        public string qtdSaida { get; set; }
        public string dtEmissaoEntrada { get; set; }
        public string serieEntrada { get; set; }
        public string nrNotaEntrada { get; set; }
        public string qtdEntrada { get; set; }
        public string vlBaseIcms { get; set; }
        public string vlBaseOpPropria { get; set; }
        public string vlIcmsOpPropria { get; set; }
        public string nrCfop { get; set; }
        public string vlIcms { get; set; }
        public string cnpjForCliEntrada { get; set; }
        public string razaoSocialForCliEntrada { get; set; }
    }
}

/*
 * Holds one imported product row as raw strings. It includes NCM, ICMS rate, unit, and a validity
 * range split into separate day/month/year strings for start and end, plus error text.
 */
namespace ZalvoVioImportacao.model
{
    public class ProdutoImportacao
    {
        public string cdProduto { get; set; }
        public string ncm { get; set; }
        public string dsProduto { get; set; }
        public string vlAliquotaIcms { get; set; }
        public string unidadeMedida { get; set; }
        public string diaIncial { get; set; }
        public string mesIncial { get; set; }
        public string anoIncial { get; set; }
        public string diaFinal { get; set; }
        public string mesFinal { get; set; }
        public string anoFinal { get; set; }
        public string mensagemErro { get; set; }
    }
}

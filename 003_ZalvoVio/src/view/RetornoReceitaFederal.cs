using ZalvoVio.entity;

namespace ZalvoVio.view
{
    /// <summary>
    /// The company data read from the Receita Federal CNPJ page; empty when nothing was read.
    /// </summary>
    public class RetornoReceitaFederal
    {
        public RetornoReceitaFederal()
        {
            Endereco = new Endereco();
        }

        public string Cnpj { get; set; }
        public string DataAbertura { get; set; }
        public string RazaoSocial { get; set; }
        public string AtividadeEmpresa1 { get; set; }
        public Endereco Endereco { get; set; }
    }
}

/*
 * Holds one imported supplier/client record as raw strings, with an address and a phone contact
 * nested inside, plus the error text for the row.
 */
using ZalvoVio.entity;

namespace ZalvoVioImportacao.model
{
    public class ForCliImportacao
    {
        /// <summary>
        /// Both nested objects are created here, so code can set enderecoImportacao.cep or similar
        /// right after construction without a null check.
        /// </summary>
        public ForCliImportacao()
        {
            this.enderecoImportacao = new EnderecoImportacao();
            this.contadoTelefonico = new ContatoTelefonico();
        }

        public string cdFoCli { get; set; }
        public string razaoSocial { get; set; }
        public ContatoTelefonico contadoTelefonico { get; set; }
        public string tpInscricao { get; set; }
        public string cnpj { get; set; }
        public string inscEstadual { get; set; }
        public string tpProduto { get; set; }
        public EnderecoImportacao enderecoImportacao { get; set; }
        public string mensagemErro { get; set; }
    }
}

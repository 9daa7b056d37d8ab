/*
 * Holds one imported address as plain strings, with no validation; ForCliImportacao embeds an
 * instance of it.
 */
namespace ZalvoVioImportacao.model
{
    public class EnderecoImportacao
    {
        public string logradouro { get; set; }
        public string nrLogradouro { get; set; }
        public string cep { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public string municipio { get; set; }
        public string uf { get; set; }
    }
}

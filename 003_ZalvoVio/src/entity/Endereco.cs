/*
 * Postal address; the constructor creates Municipio so callers such as ForCliDao can set its
 * fields without a null check.
 */
using ZalvoVio.model;

namespace ZalvoVio.entity
{
    public class Endereco
    {
        public Endereco()
        {
            Municipio = new Municipio();
        }

        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public Municipio Municipio { get; set; }
    }
}

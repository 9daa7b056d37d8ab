/*
 * Plain record of a Uf: numeric id, name and Sigla.
 */
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class Uf
    {
        public int UfId { get; set; }
        public string NomeUf { get; set; }
        public string Sigla { get; set; }
    }
}

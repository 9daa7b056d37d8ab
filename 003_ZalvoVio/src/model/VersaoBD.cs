/*
 * Pairs an integer database version number with its script text.
 */
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class VersaoBD
    {
        // ATRIBUTOS
        public int Versao { get; set; }
        public string Script { get; set; }
    }
}

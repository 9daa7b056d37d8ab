/*
 * Holds one application version number as a long, with no other data.
 */
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class VersaoApp
    {
        // ATRIBUTOS
        public long Versao { get; set; }
    }
}

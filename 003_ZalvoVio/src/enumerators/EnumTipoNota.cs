/*
 * Note type codes ED, S, E, SI and SF, valued 0 through 4.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumTipoNota
    {
        ED = 0,
        S = 1,
        E = 2,
        SI = 3,
        SF = 4
    }
}

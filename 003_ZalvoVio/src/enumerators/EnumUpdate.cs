/*
 * Two edit modes, Incluindo 0 and Alterando 1, with Incluindo as the default.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumUpdate
    {
        Incluindo = 0,
        Alterando = 1
    }
}

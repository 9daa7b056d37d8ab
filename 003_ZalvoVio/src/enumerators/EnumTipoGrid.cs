/*
 * Grid selector with two values, Correto 0 and Incorreto 1.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumTipoGrid
    {
        Correto = 0,
        Incorreto = 1
    }
}

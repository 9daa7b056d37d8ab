/*
 * Two document kinds, NFe and ECF, defaulting to values 0 and 1.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumEspecie
    {
        NFe,
        ECF
    }
}

/*
 * Status codes A = 1 and I = 2; the default value 0 matches neither.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumStatusAtivoInativo
    {
        A = 1,
        I = 2
    }
}

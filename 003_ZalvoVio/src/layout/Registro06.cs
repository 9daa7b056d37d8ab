/*
 * Field lengths for record type 06, adding up to 18.
 */
namespace ZalvoVio.layout
{
    public static class Registro06
    {
        public const int tpReg = 2;
        public const int tpSerTotalizado = 2;
        public const int totalRegistros = 14;
    }
}

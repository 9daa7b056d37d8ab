/*
 * Field lengths for record type 05, adding up to 36, with two 8-length dates.
 */
namespace ZalvoVio.layout
{
    public static class Registro05
    {
        public const int tpReg = 2;
        public const int cdProduto = 14;
        public const int dtInicial = 8;
        public const int dtFinal = 8;
        public const int vlAliquotaIcms = 4;
    }
}

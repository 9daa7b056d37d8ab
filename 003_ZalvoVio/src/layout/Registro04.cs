/*
 * Field lengths for record type 04, adding up to 94; dsProduto alone takes 75.
 */
namespace ZalvoVio.layout
{
    public static class Registro04
    {
        public const int tpReg = 2;
        public const int cdProduto = 14;
        public const int dsProduto = 75;
        public const int unidMedida = 3;
    }
}

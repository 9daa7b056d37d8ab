/*
 * Constant field lengths for record type 03; unlike the other records it has no tpReg, and its
 * nine values add up to 116.
 */
namespace ZalvoVio.layout
{
    public static class Registro03
    {
        public const int numeroFabricacao = 15;
        public const int valorTotalizadorDiaInicio = 16;
        public const int valorTotalizadorDiaFim = 16;
        public const int valorAcumuladorTotalizador = 12;
        public const int quantidade = 13;
        public const int valorBaseCalcRetencao = 13;
        public const int valorConfronto = 13;
        public const int codigoProduto = 14;
        public const int situacaoTributariaAliquota = 4;
    }
}

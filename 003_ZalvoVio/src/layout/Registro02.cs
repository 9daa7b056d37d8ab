/*
 * Constant field lengths for record type 02. The fifteen values add up to 142, with cnpj and
 * inscEstadual taking 14 each.
 */
namespace ZalvoVio.layout
{
    public static class Registro02
    {
        public const int tpReg = 2;
        public const int cnpj = 14;
        public const int inscEstadual = 14;
        public const int uf = 2;
        public const int dtEmissao = 8;
        public const int serie = 2;
        public const int nrNota = 6;
        public const int nrCfop = 4;
        public const int nrCfopComplemento = 2; //refere a M02
        public const int qtdProduto = 13;
        public const int vlTotalBaseCalcRet = 13; // refere a Vl. Total. Base. Calc. Ret.
        public const int vlConfronto = 13;
        public const int cdProduto = 14;
        public const int chassi = 22; // 17+3+2

        /// <summary>
        /// vlBaseCalcSub shares the 13 length used by qtdProduto and the other vl fields.
        /// </summary>
        public const int vlBaseCalcSub = 13;
    }
}

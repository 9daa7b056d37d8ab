/*
 * Gives the fixed-width product record as contiguous start-and-length constants, 159 characters
 * from position 0 to 158.
 */
namespace ZalvoVioImportacao.layout
{
    public static class ProdutoLayout
    {
        //CODIGO DO PRODUTO
        public const int cdProdutoPosInicial = 0;
        public const int cdProdutoTamanho = 14;
        //NCM
        public const int ncmPosInicial = 14;
        /// <summary>
        /// Unlike the other lengths, this one is named ncmPosTamanho.
        /// </summary>
        public const int ncmPosTamanho = 13;
        //DESCRIÇÃO DO PRODUTO
        public const int dsProdutoPosInicial = 27;
        public const int dsProdutoTamanho = 100;
        //ALIQUOTA
        public const int vlAliquotaIcmsPosInicial = 127;
        public const int vlAliquotaIcmsTamanho = 6;
        //UNIDADE DE MEDIDA
        public const int unidMedidaPosInicial = 133;
        public const int unidMedidaTamanho = 3;
        //VIGÊNCIA - INICIAL/FINAL
        //Dia gerado
        public const int diaIncialaPosInicial = 136;
        /// <summary>
        /// The start date fills positions 136 to 143 as a two-digit day, a two-digit month and a
        /// four-digit year; the end date repeats that shape at 144 to 151.
        /// </summary>
        public const int diaInicialTamanho = 2;
        //Mes gerado
        public const int mesInicialPosInicial = 138;
        public const int mesInicialTamanho = 2;
        //Ano gerado
        public const int anoInicialPosInicial = 140;
        public const int anoInicialTamanho = 4;

        //FIM
        //Dia gerado
        public const int diaFinalPosInicial = 144;
        public const int diaFinalTamanho = 2;
        //Mes gerado
        public const int mesFinalPosInicial = 146;
        public const int mesFinalTamanho = 2;
        //Ano gerado
        public const int anoFinalPosIncial = 148;
        public const int anoFinalTamanho = 4;

        //ICMS ST 
        public const int vlAliqRedPosIncial = 152;
        /// <summary>
        /// The last field runs from 152 for 7 characters, ending at 152 + 7 = 159, the record
        /// length.
        /// </summary>
        public const int vlAliqRedTamanho = 7;

    }
}

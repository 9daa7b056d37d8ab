namespace ZalvoVioImportacao.layout
{
    /// <summary>
    /// Positions for an opening balance. The date comes first (day, month, year in indexes 0 to 7),
    /// and the product code is last, at 62 to 75.
    /// </summary>
    public static class SaldoInicialLayout
    {
        //Dia do Saldo
        public const int diaPosInicial = 0;
        public const int diaTamanho = 2;
        //Mes do Saldo
        public const int mesPosInicial = 2;
        public const int mesTamanho = 2;
        //Ano do Saldo
        public const int anoPosInicial = 4;
        public const int anoTamanho = 4;
        //Quantidade do Saldo
        public const int qtdSaldoPosInicial = 8;
        public const int qtdSaldoTamanho = 18;
        //Valor da Base do ICMS
        public const int vlBaseIcmsPosInicial = 26;
        public const int vlBaseIcmsTamanho = 18;
        //Valor Base das Operações Própria
        public const int vlBaseOpPropPosInicial = 44;
        public const int vlBaseOpPropTamanho = 18;
        //Código do Produto
        public const int cdProdutoPosInicial = 62;
        public const int cdProdutoTamanho = 14;
    }
}

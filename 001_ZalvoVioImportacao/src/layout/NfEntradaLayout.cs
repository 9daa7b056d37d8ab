namespace ZalvoVioImportacao.layout
{
    /// <summary>
    /// Positions for an incoming invoice line. Starts are zero-based. The date is split into day,
    /// month and year, so 2+2+4 covers indexes 22 to 29.
    /// </summary>
    public static class NfEntradaLayout
    {
        //Cnpj Emitente
        public const int cnpjPosInicial = 0;
        public const int cnpjTamanho = 14;
        //Serie Nota
        public const int seriePosInicial = 14;
        public const int serieTamanho = 2;
        //Nro Nota
        public const int nrNotaPosInicial = 16;
        public const int nrNotaTamanho = 6;
        //Dia Lançamento
        public const int diaPosInicial = 22;
        public const int diaTamanho = 2;
        //Mes Lançamento
        public const int mesPosInicial = 24;
        public const int mesTamanho = 2;
        //Ano Lançamento
        public const int anoPosInicial = 26;
        public const int anoTamanho = 4;
        //Quantidade Produto
        public const int qtdProdutoPosInicial = 30;
        public const int qtdProdutoTamanho = 13;
        //Codigo Produto
        public const int cdProdutoPosInicial = 43;
        public const int cdProdutoTamanho = 14;
        //Nro CFOP Principal
        public const int nrCfopPosInicial = 57;
        public const int nrCfopTamanho = 4;
        //Nro CFOP Complementar
        public const int nrCfopCompPosInicial = 61;
        public const int nrCfopCompTamanho = 2;
        //Valor Base Lançamento ST
        public const int vlBaseStPosInicial = 63;
        public const int vlBaseStTamanho = 13;
        //Valor Base Lançamento Op Proprias
        public const int vlBasePropPosInicial = 76;
        public const int vlBasePropTamanho = 13;
        //UF
        public const int ufPosInicial = 89;
        public const int ufTamanho = 2;
    }
}

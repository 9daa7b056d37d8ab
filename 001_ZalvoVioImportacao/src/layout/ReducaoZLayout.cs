namespace ZalvoVioImportacao.layout
{
    /// <summary>
    /// Positions for one cash register daily closing. Starts are zero-based and the record is 74
    /// characters long.
    /// </summary>
    public static class ReducaoZLayout
    {
        //Numero Contador de Reducao Z
        public const int numeroContadorReducaoZPosInicial = 0;
        public const int numeroContadorReducaoZTamanho = 6;
        //Número de Ordem Inicio da Jornada de Venda
        public const int numeroOrdemInicioPosInicial = 6;
        public const int numeroOrdemInicioTamanho = 6;
        //Número de Ordem Fim da Jornada de Venda
        public const int numeroOrdemFimPosInicial = 12;
        public const int numeroOrdemFimTamanho = 6;
        //Valor do Totalizador do Dia(Inicio do Dia)
        public const int valorTotalizadorDiaInicioPosInicial = 18;
        public const int valorTotalizadorDiaInicioTamanho = 14;
        //Valor do Totalizador do Dia(Fim do Dia)
        public const int valorTotalizadorDiaFimPosInicial = 32;
        public const int valorTotalizadorDiaFimTamanho = 14;
        //Dia de emissao da reducao
        public const int diaEmissaoPosInicial = 46;
        public const int diaEmissaoTamanho = 2;
        //Mes da emissao da reducao
        public const int mesEmissaoPosInicial = 48;
        public const int mesEmissaoTamanho = 2;
        //Ano de emissao da reducao
        public const int anoEmissaoPosInicial = 50;
        public const int anoEmissaoTamanho = 4;
        //Numero de fabricacao do equipamento ECF
        public const int numeroFabricacaoEquipamentoEcfPosInicial = 54;
        public const int numeroFabricacaoEquipamentoEcfTamanho = 20;
    }
}

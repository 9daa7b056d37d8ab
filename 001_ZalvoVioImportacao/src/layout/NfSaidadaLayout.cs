/*
 * Lays out a fixed-width outgoing invoice line as contiguous start-and-length constants running
 * from 0 to 85, which is 86 characters. Offsets 0 through 62 match NfEntradaLayout field for
 * field.
 */
namespace ZalvoVioImportacao.layout
{
    public static class NfSaidadaLayout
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
        //UF
        public const int ufPosInicial = 63;
        /// <summary>
        /// From here the two invoice layouts diverge: UF comes at 63, straight after the CFOP
        /// complement, whereas the incoming layout puts it at 89, after two value fields.
        /// </summary>
        public const int ufTamanho = 2;
        //Valor Base Lançamento Saida
        public const int vlBaseSaidaPosInicial = 65;
        public const int vlBaseSaidaTamanho = 13;
        //Espécie Documento
        public const int especiePosInicial = 78;
        public const int especieTamanho = 2;
        //NroContador Reducao Z
        public const int numeroContadorReducaoZPosInicial = 80;
        /// <summary>
        /// This counter has the same length, 6, as the counter at the start of ReducaoZLayout, and
        /// it ends the line at 80 + 6 = 86.
        /// </summary>
        public const int numeroContadorReducaoZTamanho = 6;
    }
}

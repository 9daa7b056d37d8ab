namespace ZalvoVio.model
{
    /// <summary>
    /// A report print column of the fixed catalogue in ColunaImpressaoBll.
    /// </summary>
    public class ColunaImpressao
    {
        public ColunaImpressao()
        {
        }

        public ColunaImpressao(short numeroColuna, string descricaoColuna)
        {
            NumeroColuna = numeroColuna;
            DescricaoColuna = descricaoColuna;
        }

        public short NumeroColuna { get; set; }
        public string DescricaoColuna { get; set; }

        public override string ToString()
        {
            return string.Format("{0} - {1}", NumeroColuna, DescricaoColuna);
        }
    }
}

namespace ZalvoVio.model_relatorio
{
    /// <summary>
    /// A row of the CFOP report.
    /// </summary>
    public class CfopRelatorio
    {
        public int id { get; set; }
        public string nrCfop { get; set; }
        public string dsCfop { get; set; }
    }
}

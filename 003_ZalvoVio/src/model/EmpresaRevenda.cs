namespace ZalvoVio.model
{
    /// <summary>
    /// The reseller's data, kept in an encrypted XML file (EmpresaRevendaDao).
    /// </summary>
    public class EmpresaRevenda
    {
        public string id { get; set; }
        public string razaoSocial { get; set; }
        public string telefone1 { get; set; }
        public string telefone2 { get; set; }
        public string telefone3 { get; set; }

        /// <summary>
        /// The reseller's line printed on the reports.
        /// </summary>
        public string mensagemProntaRelatorio
        {
            get { return string.Join(" ", razaoSocial, telefone1, telefone2, telefone3).Trim(); }
        }
    }
}

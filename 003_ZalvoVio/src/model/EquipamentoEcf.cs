namespace ZalvoVio.model
{
    /// <summary>
    /// ECF fiscal printer of a company (table equipamento_ecf).
    /// </summary>
    public class EquipamentoEcf
    {
        public int EquipamentoEcfId { get; set; }
        public int EmpresaId { get; set; }
        public string NumeroFabricacao { get; set; }
        public int NumeroPdv { get; set; }
        public string Descricao { get; set; }
        public string ModeloCupomFiscal { get; set; }
        public string SituacaoTributariaAliquota { get; set; }

        public override string ToString()
        {
            return string.Format("{0} - {1}", NumeroPdv.ToString("000"), Descricao);
        }
    }
}

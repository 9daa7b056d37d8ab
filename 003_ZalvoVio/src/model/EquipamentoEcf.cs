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
        // Magnetic file 03M and 03A: a coupon issued by an ECF printer is document model 2D, and
        // its goods are all under substituição tributária (F).
        public string ModeloCupomFiscal { get; set; } = "2D";
        public string SituacaoTributariaAliquota { get; set; } = "F";

        public override string ToString()
        {
            return string.Format("{0} - {1}", NumeroPdv.ToString("000"), Descricao);
        }
    }
}

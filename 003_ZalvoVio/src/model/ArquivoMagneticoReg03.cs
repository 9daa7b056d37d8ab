namespace ZalvoVio.model
{
    /// <summary>
    /// Line 03 of the magnetic file: a product's ECF sales of one Z reduction.
    /// </summary>
    public class ArquivoMagneticoReg03
    {
        public ReducaoZ ReducaoZ { get; set; }
        public EquipamentoEcf EquipamentoEcf { get; set; }
        public string CodigoProduto { get; set; }
        public decimal Quantidade { get; set; }
        public decimal ValorBaseCalcRetencao { get; set; }
        public decimal ValorConfronto { get; set; }
    }
}

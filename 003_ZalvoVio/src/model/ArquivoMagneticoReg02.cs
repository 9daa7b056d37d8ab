/*
 * Holds one magnetic-file line as text only. Every field is a string, so each value must already
 * be formatted to its layout width before it is stored, and nothing here pads, trims or checks it.
 */
namespace ZalvoVio.model
{
    /// <summary>
    /// Line 02 of the magnetic file, its fields already formatted (widths in layout.Registro02).
    /// </summary>
    public class ArquivoMagneticoReg02
    {
        public string tpRegistro { get; set; }
        public string cnpj { get; set; }
        public string inscEstadual { get; set; }
        public string uf { get; set; }
        public string dtEmissao { get; set; }
        public string serie { get; set; }
        public string nrNota { get; set; }
        public string nrCfop { get; set; }
        public string nrCfopComplemento { get; set; }
        public string qtdProduto { get; set; }
        public string vlTotalBaseCalcRet { get; set; }
        public string vlConfronto { get; set; }
        public string cdProduto { get; set; }
        public string chassi { get; set; }
        public string vlBaseCalcSubOp { get; set; }
    }
}

/*
 * Holds one CFOP with its print column. ToString joins number, complement and description, so 5102
 * with complement 1 shows as 5102-1 followed by the description.
 */
using ZalvoVio.enumerators;

namespace ZalvoVio.model
{
    public class Cfop
    {
        public Cfop()
        {
            // Created up front, so a new Cfop always has a print column to fill.
            ColunaImpressao = new ColunaImpressao();
        }

        public int CfopId { get; set; }
        public int NumeroCfop { get; set; }
        public short NumeroCfopComplemento { get; set; }
        public ColunaImpressao ColunaImpressao { get; set; }
        public short NuneroColunaVeiculo { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Filter only: E lists the entry CFOPs (below 4000), S the exit ones.
        /// </summary>
        public EnumTipoNota TipoCfop { get; set; }

        public override string ToString()
        {
            return string.Format("{0}-{1} {2}", NumeroCfop, NumeroCfopComplemento, Descricao);
        }
    }
}

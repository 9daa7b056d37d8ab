/*
 * Holds one line of an entry note: its note, product and Cfop, two decimal base values, a
 * quantity, and the starting and ending balance objects. The constructor gives every reference
 * member a new empty object, so a fresh item never has null nested members.
 */
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class NotaEntradaItem
    {
        public NotaEntradaItem()
        {
            NotaEntrada = new NotaEntrada();
            Produto = new Produto();
            Cfop = new Cfop();
            saldoInicial = new SaldoInicial();
            saldoFinal = new SaldoFinal();
        }

        public long NotaEntradaItemId { get; set; }
        public model.NotaEntrada NotaEntrada { get; set; }
        public model.Produto Produto { get; set; }
        public model.Cfop Cfop { get; set; }

        public decimal ValorBaseCalcSt { get; set; }

        public decimal ValorBaseOpPropria { get; set; }
        /// <summary>
        /// saldoInicial and saldoFinal are public fields rather than properties, unlike the other
        /// members.
        /// </summary>
        public SaldoInicial saldoInicial;
        public SaldoFinal saldoFinal;

        public decimal QuantidadeProduto { get; set; }
    }
}

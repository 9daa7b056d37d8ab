/*
 * One output note line with its note, product, Cfop, quantity and base value.
 */
using ZalvoVio.entity;
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class NotaSaidaItem
    {
        /// <summary>
        /// Builds a new NotaSaida, which in turn builds a ReducaoZ and an EquipamentoEcf. That new
        /// note's Itens stays empty and does not contain this item, so the link runs one way until
        /// a caller replaces it.
        /// </summary>
        public NotaSaidaItem()
        {
            NotaSaida = new model.NotaSaida();
            Produto = new model.Produto();
            Cfop = new model.Cfop();
        }

        public long NotaSaidaItemId { get; set; }
        public NotaSaida NotaSaida { get; set; }
        public model.Produto Produto { get; set; }
        public model.Cfop Cfop { get; set; }
        public decimal QuantidadeProduto { get; set; }
        public decimal ValorBaseCalculoSaida { get; set; }

    }
}

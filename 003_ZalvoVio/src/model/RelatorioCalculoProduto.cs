/*
 * Flat report row for a product calculation: date, entry note fields, output note values, balance
 * values, product data and tpNf. Every value except idProduto is a string, so numbers and dates
 * arrive already formatted by whoever fills the row and are not recalculated here.
 */
namespace ZalvoVio.model
{
    public class RelatorioCalculoProduto
    {
        public string dtEmissao { get; set; }


        public string serieEntrada { get; set; }
        public string nrNotaEntrada { get; set; }
        public string qtdEntrada { get; set; }
        public string vlBaseCalcRet { get; set; }

        public string serieSaida { get; set; }
        public string nrNotaSaida { get; set; }
        public string qtdSaida { get; set; }
        public string vlUnitarioSaida { get; set; }
        public string vlSaidaUsuFinal { get; set; }
        public string vlFatoGerNaoReal { get; set; }
        public string vlSaiIsentaNaoIncid { get; set; }
        public string vlSaiOutroEstado { get; set; }
        public string vlSaiSubSeq { get; set; }
        public string vlBaseEfetConsFinal { get; set; }
        public string vlBaseEntDemHip { get; set; }

        /// <summary>
        /// The balance values are stored as given; vlTotalSaldo is not derived from qtdSaldo and
        /// vlUnitarioSaldo.
        /// </summary>
        public string qtdSaldo { get; set; }
        public string vlUnitarioSaldo { get; set; }
        public string vlTotalSaldo { get; set; }

        public string cdProduto { get; set; }
        public int idProduto { get; set; }
        public string dsProduto { get; set; }
        public string unidadeMedida { get; set; }
        public string vlAliqProduto { get; set; }

        public string tpNf { get; set; }

    }
}

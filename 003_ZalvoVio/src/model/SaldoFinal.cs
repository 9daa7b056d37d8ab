/*
 * Final balance of one product for a company: quantity, unit and total values, and two dates. The
 * constructor supplies an empty Produto, so Produto is never null on a new instance.
 */
using System;
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class SaldoFinal
    {
        public SaldoFinal()
        {
            Produto = new model.Produto();
        }

        public long SaldoFinalId { get; set; }
        public decimal QuantidadeProduto { get; set; }
        public decimal ValorUnitario { get; set; }
        /// <summary>
        /// Stored as given; not derived here from quantity and unit value.
        /// </summary>
        public decimal ValorTotal { get; set; }
        public DateTime DataAlteracao { get; set; }
        public DateTime DataSaldoFinal { get; set; }
        public Produto Produto { get; set; }
        public int EmpresaId { get; set; }
    }
}

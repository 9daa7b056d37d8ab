/*
 * Starting balance of one product for a company on DataSaldo, with a quantity, two base values and
 * a log number.
 */
using System;
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class SaldoInicial
    {
        /// <summary>
        /// Supplies an empty Produto, so reading Produto.ProdutoId on a new instance does not fail.
        /// </summary>
        public SaldoInicial()
        {
            Produto = new model.Produto();
        }

        public int SaldoInicialId { get; set; }
        public DateTime DataSaldo { get; set; }
        public decimal QuantidadeProduto { get; set; }
        public decimal ValorBaseIcms { get; set; }
        public decimal ValorBaseOpPropria { get; set; }
        public Produto Produto { get; set; }
        public int EmpresaId { get; set; }
        public string NumeroLogCadastro { get; set; }
    }
}

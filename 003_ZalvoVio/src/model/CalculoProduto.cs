/*
 * Plain data carrier. The constructor creates every nested object, so a reader can assign into the
 * Produto, SaldoFinal, SaldoInicial, Cfop or ForCli fields directly, without null checks.
 */
using System;
using ZalvoVio.enumerators;

namespace ZalvoVio.model
{
    /// <summary>
    /// One movement of a product read by CalculoProdutoDao for the calculation: an invoice item,
    /// an opening balance or a closing balance.
    /// </summary>
    public class CalculoProduto
    {
        public CalculoProduto()
        {
            // Because they are created here, a new instance never returns null for these until a
            // caller replaces one.
            Produto = new Produto();
            SaldoFinal = new SaldoFinal();
            SaldoInicial = new SaldoInicial();
            Cfop = new Cfop();
            ForCli = new ForCli();
        }

        public long ItemId { get; set; }
        public int NotaId { get; set; }
        public int ReducaoZId { get; set; }
        public int EquipamentoEcfId { get; set; }
        public decimal Serie { get; set; }
        public decimal NumeroNota { get; set; }
        public DateTime DataEmissaoNota { get; set; }
        public Produto Produto { get; set; }
        public SaldoFinal SaldoFinal { get; set; }
        public SaldoInicial SaldoInicial { get; set; }
        /// <summary>
        /// Two separate base amounts; no rule between them is enforced here.
        /// </summary>
        public decimal ValorBase1 { get; set; }
        public decimal ValorBase2 { get; set; }
        public decimal QuantidadeItens { get; set; }
        public Cfop Cfop { get; set; }
        public ForCli ForCli { get; set; }
        public EnumTipoNota TipoNotaFiscal { get; set; }
    }
}

/*
 * Plain data holder for one earlier inbound invoice: number, series, issue date, own-operation
 * value and quantity, all settable.
 */
using System;

namespace ZalvoVio.entity
{
    public class EntradasAnteriores
    {
        public decimal NumeroNota { get; set; }
        public string Serie { get; set; }
        public DateTime DataEmissao { get; set; }
        public decimal ValorOperacaoPropria { get; set; }
        public decimal Quantidade { get; set; }

        public EntradasAnteriores()
        { }
    }
}

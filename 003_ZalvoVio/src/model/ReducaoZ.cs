/*
 * Holds one ReducaoZ record: its date, start and end order numbers, counter, start and end day
 * totals, its EquipamentoEcf and the notes attached to it.
 */
using System;
using System.Collections.Generic;
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class ReducaoZ
    {
        // CONSTRUTORES
        public ReducaoZ()
        {
            EquipamentoECF = new model.EquipamentoEcf();
            NotaSaidas = new List<model.NotaSaida>();
        }

        public int ReducaoZId { get; set; }
        public DateTime DataEmissao { get; set; }
        public int NumeroOrdemInicio { get; set; }
        public int NumeroOrdemFim { get; set; }
        public int NumeroContadorReducaoZ { get; set; }
        public decimal ValorTotalizadorDiaInicio { get; set; }
        public decimal ValorTotalizadorDiaFim { get; set; }
        public model.EquipamentoEcf EquipamentoECF { get; set; }
        public string NumeroLogCadastro { get; set; }


        public ICollection<model.NotaSaida> NotaSaidas { get; set; }
    }
}

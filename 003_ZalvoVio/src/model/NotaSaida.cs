/*
 * Describes an output note: header values, its ForCli, product, Cfop, item list and ReducaoZ. The
 * constructor gives every reference member a new empty instance, so callers can set nested values
 * straight away. Itens starts empty, and nothing here adds items or links them back.
 */
using System;
using System.Collections.Generic;
using ZalvoVio.enumerators;
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class NotaSaida
    {
        public NotaSaida()
        {
            ForCli = new model.ForCli();
            Itens = new List<NotaSaidaItem>();
            produto= new Produto();
            cfop = new Cfop();
            ReducaoZ = new ReducaoZ();
        }

        public int NotaSaidaId { get; set; }
        public decimal Serie { get; set; }
        public decimal NumeroNota { get; set; }
        public DateTime DataEmissao { get; set; }
        /// <summary>
        /// Nullable field that stays null until set; filtroPeriodoPesquisa is also a field and
        /// starts at the enum's zero value.
        /// </summary>
        public DateTime? dtEmissaoFinal;
        public Produto produto;
        public Cfop cfop;
        public model.ForCli ForCli { get; set; }
        public EnumFiltroPeriodoPesquisa filtroPeriodoPesquisa;

        public int EmpresaId { get; set; }
        public string NumeroLogCadastro { get; set; }
        public string Uf { get; set; }


        public List<NotaSaidaItem> Itens { get; set; }

        public enumerators.EnumUpdate Update { get; set; }
        public model.ReducaoZ ReducaoZ { get; set; }
        public enumerators.EnumEspecie Especie { get; set; }

    }
}

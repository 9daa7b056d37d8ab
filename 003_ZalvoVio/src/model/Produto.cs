/*
 * Declares the product record and ProdutoNegativo, a flat row pairing an item and note with a
 * product and a balance quantity.
 */
using System;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    /// <summary>
    /// Has no construction logic, so the four DateTime members start at DateTime.MinValue and the
    /// strings at null until filled.
    /// </summary>
    public class Produto
    {
        // CONSTRUTORES
        public Produto()
        {
        }




        // ATRIBUTOS
        public int ProdutoId { get; set; }
        public string Codigo { get; set; }
        public decimal Ncm { get; set; }
        public string Descricao { get; set; }
        public decimal ValorAliquotaIcms { get; set; }
        public string UnidadeMedida { get; set; }
        public DateTime DataInicialSt { get; set; }
        public DateTime DataFinalSt { get; set; }
        public int EmpresaId { get; set; }
        public DateTime DataInicialAliq { get; set; }
        public DateTime DataFinalAliq { get; set; }
        public string NumeroLogCadastro { get; set; }
    }

    /// <summary>
    /// Serie is a string here, while NotaSaida keeps Serie as a decimal, so matching these rows
    /// against notes needs a conversion.
    /// </summary>
    public class ProdutoNegativo
    {
        public long ItemId { get; set; }
        public string Serie { get; set; }
        public decimal NumeroNota { get; set; }
        public int ProdutoId { get; set; }
        public string ProdutoCodigo { get; set; }
        public decimal QuantidadeSaldo { get; set; }
        public EnumTipoNota TipoNota { get; set; }
    }

}

/*
 * Provides a fixed in-memory catalogue of nine print columns, numbered 1 to 9. It is built lazily
 * into a static list on the first call to either lookup method and shared by every caller
 * afterwards. Lookups by number return a blank ColunaImpressao when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalvoVio.model;

namespace ZalvoVio.bll
{
    public class ColunaImpressaoBll
    {
        static List<ColunaImpressao> listColunaImpressao = new List<ColunaImpressao>();

        /// <summary>
        /// Appends to the list each time it runs, so callers invoke it only while the list is
        /// empty.
        /// </summary>
        static void preencheLstColunaImpressao()
        {
            listColunaImpressao.Add(new ColunaImpressao(1,"Cfop Entrada"));
            listColunaImpressao.Add(new ColunaImpressao(2,"Saída Consumidor Final"));
            listColunaImpressao.Add(new ColunaImpressao(3,"Fator Gerador Não Realizado"));
            listColunaImpressao.Add(new ColunaImpressao(4,"Saída Isenta"));
            listColunaImpressao.Add(new ColunaImpressao(5,"Saída Outro Estado"));
            listColunaImpressao.Add(new ColunaImpressao(6,"Saída com Subsequênte"));
            listColunaImpressao.Add(new ColunaImpressao(7,"Entradas Demais Hipótises"));
            listColunaImpressao.Add(new ColunaImpressao(8,"Devolução de Compra"));
            listColunaImpressao.Add(new ColunaImpressao(9,"Devolução de Estoque"));
        }
        /// <summary>
        /// For example, 5 returns "Saída Outro Estado". Zero, negatives and numbers above 9 return
        /// a new, default-constructed object instead of null.
        /// </summary>
        public static ColunaImpressao getObjeto(short nrColuna = 0)
        {
            if (listColunaImpressao.Count <= 0)
            {
                preencheLstColunaImpressao();
            }
            ColunaImpressao colunaImp = new ColunaImpressao();
            if (nrColuna  >0){
                var lstsegundaext = listColunaImpressao.Where(x => x.NumeroColuna == nrColuna).ToList();
                if (lstsegundaext.Count > 0)
                {
                    colunaImp = lstsegundaext[0];
                }
            }
            return colunaImp;
        }
        public static List<ColunaImpressao>getListObjeto()
        {
            if (listColunaImpressao.Count <= 0)
            {
                preencheLstColunaImpressao();
            }
            // Returns the shared static list itself, so any changes a caller makes are visible to
            // later getObjeto lookups.
            return listColunaImpressao;
        }
    }
}

/*
 * Calculates, for the selected period, each product's running stock quantity, stock value and
 * average unit value, plus the tax bases of its exits, and keeps every result in static lists that
 * the getters hand out afterwards. calculaProduto creates the DAOs, clears the lists and deletes
 * saved closing balances. It then walks the period's rows product by product, adds per-rate
 * totals, inserts the new closing balances and releases the DAOs. calculaEntradaAnteriores and
 * LocalizarEntradaAnterioresDentroMes price an exit from earlier entries, and the first also
 * passes the entry it used back through four shared static strings that the credit report reads.
 */
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoVio.dao.bll
{
    /// <summary>
    /// Every field is static, so all instances share one set of DAOs and result lists; a new
    /// calculation wipes what the previous one produced, and the getters return whatever the latest
    /// run left.
    /// </summary>
    public class CalculoProdutoBll
    {
        /// <summary>
        /// These stay null until EstanciaTodosDaos runs. getListObjeto, getListReducaoZs,
        /// getListEquipamentoEcfs and the lazy load inside calculaEntradaAnteriores dereference
        /// them, so calculaProduto calls EstanciaTodosDaos before any of those.
        /// </summary>
        private static CalculoProdutoDao calculoProdutoDao;
        private static ReducaoZDao reducaoZDao;
        private static EquipamentoEcfDao equipamentoEcfDao;
        private static EmpresaBll empresaBll;
        /// <summary>
        /// DestroiTodosDaosEstanciados leaves this one out; calculaProduto disposes it separately,
        /// after insertMassa has used it.
        /// </summary>
        private static SaldoFinalBll saldoFinalBll;

        /// <summary>
        /// Result lists filled by calculaProduto. Getters without a filter or ordering return these
        /// same objects, so a caller that keeps a reference sees the list emptied by the next
        /// limpaTodasListas.
        /// </summary>
        private static List<ProdutoNegativo> lstProdutoNegativo = new List<ProdutoNegativo>();
        private static List<RelatorioCalculoProduto> lstRelatorioPlanilhaProduto = new List<RelatorioCalculoProduto>();
        private static List<RelatorioPlanilhaProdutoFinal> lstRelatorioPlanilhaProdutoFinal = new List<RelatorioPlanilhaProdutoFinal>();
        private static List<SaldoFinal> lstSaldoFinal = new List<SaldoFinal>();
        /// <summary>
        /// Holds one opening-balance record 02 per product, built with fixed series, note and CFOP
        /// fields; movement records go to lstArquivoMagneticoReg02 instead.
        /// </summary>
        private static List<ArquivoMagneticoReg02> lstArquivoMagneticoReg02Saldo = new List<ArquivoMagneticoReg02>();
        /// <summary>
        /// Record 02 entries for movement rows whose ReducaoZId is 0; rows tied to a Z reduction
        /// become record 03 entries in the list below.
        /// </summary>
        private static List<ArquivoMagneticoReg02> lstArquivoMagneticoReg02 = new List<ArquivoMagneticoReg02>();
        private static List<ArquivoMagneticoReg03> lstArquivoMagneticoReg03 = new List<ArquivoMagneticoReg03>();
        /// <summary>
        /// Products for record 04. A product with movements is added at its first movement row, and
        /// a product with only balances is added at its opening row.
        /// </summary>
        private static List<Produto> lstArquivoMagneticoRegistro04 = new List<Produto>();
        private static List<RelatorioCreditoIcmsProprio> lstRelatorioCreditoIcmsProprio = new List<RelatorioCreditoIcmsProprio>();
        /// <summary>
        /// Cache of every product's earlier rows. It is loaded on the first
        /// calculaEntradaAnteriores call after limpaTodasListas and is filtered by product and
        /// cutoff date on each call.
        /// </summary>
        private static List<CalculoProduto> lstCalculoEntradaAnteriores = new List<CalculoProduto>();
        /// <summary>
        /// Type E entries of the current product, in the order met. The list is cleared when a new
        /// product starts and is searched newest first by LocalizarEntradaAnterioresDentroMes.
        /// </summary>
        private static List<EntradasAnteriores> lstEntradasAnteriores = new List<EntradasAnteriores>();
        private static List<NotaSaida> lstNotaSaidas = new List<NotaSaida>();
        /// <summary>
        /// Typed as IEnumerable, so limpaTodasListas replaces these with new empty lists instead of
        /// clearing them.
        /// </summary>
        private static IEnumerable<ReducaoZ> lstReducaoZs = new List<ReducaoZ>();
        private static IEnumerable<EquipamentoEcf> lstEquipamentoEcfs = new List<EquipamentoEcf>();

        /// <summary>
        /// The entry note last found: date, number, CNPJ and company name.
        /// calculaEntradaAnteriores, the opening-balance step and each type E row overwrite them,
        /// and each credit report row copies them, so the row shows whichever of those ran most
        /// recently.
        /// </summary>
        private static string creditoIcmsProprioDtNotaEntradaEncontrada = String.Empty;
        private static string creditoIcmsProprioNrNotaEntradaEncontrada = String.Empty;
        private static string creditoIcmsProprioCnpjEntradaEncontrada = String.Empty;
        private static string creditoIcmsProprioRazaoSocialEntradaEncontrada = String.Empty;

        /// <summary>
        /// Creates fresh instances on every call, replacing any held before; calculaProduto calls
        /// it first, so each calculation works with new DAOs.
        /// </summary>
        public static void EstanciaTodosDaos()
        {
            calculoProdutoDao = new CalculoProdutoDao();
            reducaoZDao = new ReducaoZDao();
            equipamentoEcfDao = new EquipamentoEcfDao();
            empresaBll = new EmpresaBll();
            saldoFinalBll = new SaldoFinalBll();
        }

        /// <summary>
        /// Disposes four of the five objects created by EstanciaTodosDaos. Calling it before
        /// EstanciaTodosDaos has run throws a NullReferenceException on the first field.
        /// </summary>
        public static void DestroiTodosDaosEstanciados()
        {
            calculoProdutoDao.Dispose();
            reducaoZDao.Dispose();
            equipamentoEcfDao.Dispose();
            empresaBll.Dispose();
        }

        /// <summary>
        /// Limpa as listas necessárias da classe.
        /// </summary>
        public static void limpaTodasListas()
        {

            // List.Clear keeps each list object, so references handed out earlier see it empty.
            lstProdutoNegativo.Clear();
            lstRelatorioPlanilhaProduto.Clear();
            lstRelatorioPlanilhaProdutoFinal.Clear();
            lstSaldoFinal.Clear();
            lstArquivoMagneticoReg02Saldo.Clear();
            lstArquivoMagneticoReg02.Clear();
            lstArquivoMagneticoReg03.Clear();
            lstArquivoMagneticoRegistro04.Clear();
            lstRelatorioCreditoIcmsProprio.Clear();
            lstCalculoEntradaAnteriores.Clear();
            lstEntradasAnteriores.Clear();
            lstNotaSaidas.Clear();
            lstReducaoZs = new List<ReducaoZ>();
            lstEquipamentoEcfs = new List<EquipamentoEcf>();
        }

        /// <summary>
        /// Retorna uma lista de CalculoProduto
        /// </summary>
        /// <param name="idProduto"> 0 - (Padrão) Traz a lista completa. Maior que 0 Traz a lista pelo produto informado.</param>
        /// <returns> Retorna uma lista de CalculoProduto</returns>
		public static List<CalculoProduto> getListObjeto(int idProduto = 0)
        {
            // Delegates to the DAO, so EstanciaTodosDaos must have run first; 0 asks for every
            // product's rows.
            return calculoProdutoDao.getListObjeto(idProduto);
        }

        /// <summary>
        /// Retorna uma lista de RelatorioCalculoProduto
        /// </summary>
        /// <param name="idProduto"> 0 - (Padrão) Traz a lista completa. Maior que 0 Traz a lista pelo produto informado.</param>
        /// <returns> Retorna uma lista de RelatorioCalculoProduto</returns>
		public static List<RelatorioCalculoProduto> getListRelatorioCalculoProduto(int idProduto = 0)
        {
            // A positive id gives a new filtered list; zero or a negative id returns the live list
            // itself.
            if (idProduto > 0)
            {
                return lstRelatorioPlanilhaProduto.ToList().FindAll(x => x.idProduto == idProduto);
            }
            else
            {
                return lstRelatorioPlanilhaProduto;
            }
        }

        /// <summary>
        /// Retorna uma lista de RelatorioPlanilhaProdutoFinal
        /// </summary>
        /// <returns> Retorna uma lista de RelatorioPlanilhaProdutoFinal</returns>
		public static List<RelatorioPlanilhaProdutoFinal> getListRelatorioCalculoProdutoFinal()
        {
            return lstRelatorioPlanilhaProdutoFinal;
        }

        /// <summary>
        /// Retorna uma lista de ProdutoNegativo
        /// </summary>
        /// <returns> Retorna uma lista de ProdutoNegativo</returns>
		public static List<ProdutoNegativo> getListProdutoNegativo()
        {
            return lstProdutoNegativo == null ? new List<ProdutoNegativo>() : lstProdutoNegativo;
        }

        /// <summary>
        /// Retorna uma lista de SaldoFinal
        /// </summary>
        /// <returns> Retorna uma lista de SaldoFinal</returns>
		public static List<SaldoFinal> getListSaldoFinal(int idProduto = 0)
        {
            return lstSaldoFinal;
        }

        /// <summary>
        /// Retorna uma lista de ArquivoMagneticoReg02Saldo
        /// </summary>
        /// <returns> Retorna uma lista de ArquivoMagneticoReg02</returns>
		public static List<ArquivoMagneticoReg02> getListArquivoMagneticoReg02Saldo()
        {
            return lstArquivoMagneticoReg02Saldo;
        }

        /// <summary>
        /// Retorna uma lista de ArquivoMagneticoReg02
        /// </summary>
        /// <returns> Retorna uma lista de ArquivoMagneticoReg02</returns>
		public static List<ArquivoMagneticoReg02> getListArquivoMagneticoReg02()
        {
            return lstArquivoMagneticoReg02;
        }

        /// <summary>
        /// Retorna uma lista de ArquivoMagneticoReg03
        /// </summary>
        /// <returns> Retorna uma lista de ArquivoMagneticoReg03</returns>
		public static List<ArquivoMagneticoReg03> getListArquivoMagneticoReg03()
        {
            return lstArquivoMagneticoReg03;
        }

        /// <summary>
        /// Retorna uma lista de Produto
        /// </summary>
        /// <returns> Retorna uma lista de Produto</returns>
		public static List<Produto> getListProsdutoSaldoEMovimento()
        {
            return lstArquivoMagneticoRegistro04;
        }

        /// <summary>
        /// Retorna uma lista de RelatorioCreditoIcmsProprio
        /// </summary>
        /// <returns> Retorna uma lista de RelatorioCreditoIcmsProprio</returns>
		public static List<RelatorioCreditoIcmsProprio> getListRelatorioCreditoIcmsProprio(bool orderPorRazaSocial = false)
        {
            if (orderPorRazaSocial)
            {
                // OrderBy builds a new list and is stable, so rows with equal company names keep
                // the order in which calculaProduto added them; the unordered call returns the
                // live list.
                return lstRelatorioCreditoIcmsProprio.OrderBy(x => x.razaoSocialForCliEntrada).ToList();
            }
            else
            {
                return lstRelatorioCreditoIcmsProprio;
            }
        }

        /// <summary>
        /// Retorna uma lista de NotaSaida
        /// </summary>
        /// <returns> Retorna uma lista de NotaSaida</returns>
		public static List<NotaSaida> getListNotasSaidaMovimento()
        {
            return lstNotaSaidas;
        }

        /// <summary>
        /// Preenche a lista de ReducaoZ do período selecionado.
        /// </summary>
        public static void getListReducaoZs()
        {
            // The month goes in as the number GetHashCode gives for PeriodoSelecionado.Mes,
            // together with the year. The result replaces the list used to attach a Z reduction to
            // record 03 entries.
            lstReducaoZs = reducaoZDao.ObterPorReferencia(PeriodoSelecionado.Mes.GetHashCode(), PeriodoSelecionado.Ano);
        }

        /// <summary>
        /// Preenche a lista de EquipamentoEcf.
        /// </summary>
		public static void getListEquipamentoEcfs()
        {
            // Loads equipment with a null filter; calculaProduto then picks the entry that matches
            // both the row's equipment id and the selected company.
            lstEquipamentoEcfs = equipamentoEcfDao.Get(null);
        }

        /// <summary>
        /// Verifica se existe algum produto que tenha sido calculado.
        /// </summary>
        /// <returns> Retorna um True caso tenha sido calculado ou False caso não tenha sido calculado</returns>
		public static bool foiCalculadoGeral()
        {
            // Returns true as soon as a row's product id differs from the first row's id, that is,
            // when the report holds rows of at least two products. Ids 5, 5, 7 give true; ids 5, 5
            // give false; an empty list gives false.
            string idProduto = "";
            bool foiCalculadoGeral = false;
            foreach (RelatorioCalculoProduto item in lstRelatorioPlanilhaProduto)
            {
                if (!idProduto.Equals("") && !idProduto.Equals(item.idProduto.ToString()))
                {
                    foiCalculadoGeral = true;
                    break;
                }
                else
                {
                    foiCalculadoGeral = false;
                    idProduto = item.idProduto.ToString();
                }
            }

            return foiCalculadoGeral;
        }

        /// <summary>
        /// Lista que será preenchida para fazer o cacula das entradas anteriores.
        /// </summary>
        /// <param name="idProduto"> idProduto igual a zero, traz a lista completa. maior que zero, traz a lista do produto escolhido.</param>
		private static void preencheListCalculoEntradaAnteriores(int idProduto = 0)
        {
            // The only shown caller passes 0, so the cache holds rows of every product and
            // calculaEntradaAnteriores filters it by product on each call.
            lstCalculoEntradaAnteriores.Clear();
            lstCalculoEntradaAnteriores = calculoProdutoDao.getListObjetoSimplificado(idProduto);
        }

        /// <summary>
        /// Método utilizado para caular as entradas anteriores.
        /// </summary>
        /// <param name="idProduto"> idProduto que serão feitos os cálculos.</param>
        /// <param name="qtdSaldoSaida"> Quantidade das saídas recursivas.</param>
        /// <param name="adotaLei"> Campo que será utilizado para saber como irá caular para as colunas com valores diferentes.</param>
        /// <param name="colunaChamada"> 2, 8 ou 20 que é o número das colunas para fazer os cálculos.</param>
        /// <returns> Retorna valor da entrada anterior.</returns>
        public decimal calculaEntradaAnteriores(int idProduto, DateTime dtEmissao, decimal qtdSaldoSaida, EnumSimNao adotaLei, int colunaChamada,
            EnumTipoNota tpNota = EnumTipoNota.SF)
        {
            // This local list has the same name as the static cache. The cache is reached through
            // the class name, and this local copy holds only the matching rows.
            List<CalculoProduto> lstCalculoEntradaAnteriores = new List<CalculoProduto>();
            decimal qtdSaldo;
            decimal valorBaseOpPropria = 0;
            bool continua = true;

            try
            {
                // The cache is loaded once per calculation, on the first call after
                // limpaTodasListas has emptied it.
                if (CalculoProdutoBll.lstCalculoEntradaAnteriores.Count <= 0)
                {
                    preencheListCalculoEntradaAnteriores(0);
                }

                // The cutoff is the last day of the month before the selected one; AddMonths
                // carries January back to December of the previous year. The day-first string is
                // parsed with the current culture.
                DateTime dataEmissao = DateTime.Parse("01/" + PeriodoSelecionado.Mes.GetHashCode() + "/" + PeriodoSelecionado.Ano);
                DateTime montaData = dataEmissao.AddMonths(-1);
                montaData = Util.ultimoDiaMes(montaData.Month, montaData.Year);
                // Only the product's rows dated on or before the cutoff take part, in the order
                // the DAO returned them.
                lstCalculoEntradaAnteriores = CalculoProdutoBll.lstCalculoEntradaAnteriores.Where(x => x.Produto.ProdutoId == idProduto && x.DataEmissaoNota <= montaData).ToList();

                CalculoProduto calcEntAnt = new CalculoProduto();
                qtdSaldo = 0;
                valorBaseOpPropria = 0;
                continua = true;
                qtdSaldo = qtdSaldoSaida;
                // Walks those rows and subtracts each counted row's quantity from qtdSaldo until
                // the requested quantity is covered. For each row it adds the base for the
                // requested column: ValorBase2 for column 8, ValorBase1 for column 20, and for
                // column 2 ValorBase1 when adotaLei is Nao or ValorBase2 otherwise.
                for (int x = 0; x < lstCalculoEntradaAnteriores.Count; x++)
                {
                    calcEntAnt = lstCalculoEntradaAnteriores[x];

                    if (lstCalculoEntradaAnteriores.Exists(z => z.Produto.ProdutoId == calcEntAnt.Produto.ProdutoId && z.TipoNotaFiscal == EnumTipoNota.E) && calcEntAnt.TipoNotaFiscal == EnumTipoNota.SI)
                    {
                        calcEntAnt = lstCalculoEntradaAnteriores[++x];
                    }

                    // A row counts when it is not an opening balance (SI) and its CFOP is outside
                    // 1411, 2411, 1661, 2661, 1662 and 2662. With adotaLei Nao and column 2, every
                    // row counts.
                    if ((calcEntAnt.TipoNotaFiscal != EnumTipoNota.SI && calcEntAnt.Cfop.NumeroCfop != 1411 && calcEntAnt.Cfop.NumeroCfop != 2411
                        && calcEntAnt.Cfop.NumeroCfop != 1661 && calcEntAnt.Cfop.NumeroCfop != 2661 && calcEntAnt.Cfop.NumeroCfop != 1662 &&
                        calcEntAnt.Cfop.NumeroCfop != 2662) || (adotaLei == EnumSimNao.Nao && colunaChamada == 2))
                    {
                        // Each counted row becomes the entry note reported with the credit row, so
                        // after the loop these fields name the last row consumed.
                        creditoIcmsProprioDtNotaEntradaEncontrada = calcEntAnt.DataEmissaoNota.ToString("dd/MM/yyyy");
                        creditoIcmsProprioNrNotaEntradaEncontrada = calcEntAnt.NumeroNota.ToString();
                        creditoIcmsProprioCnpjEntradaEncontrada = calcEntAnt.ForCli.Cnpj;
                        creditoIcmsProprioRazaoSocialEntradaEncontrada = calcEntAnt.ForCli.RazaoSocial;
                        qtdSaldo -= calcEntAnt.QuantidadeItens;
                        // For column 20, a row that exactly covers the remainder adds its per-unit
                        // value rather than its full base, and the walk stops.
                        if (qtdSaldo == 0 && colunaChamada == 20)
                        {
                            valorBaseOpPropria += (calcEntAnt.ValorBase1 / calcEntAnt.QuantidadeItens);
                            continua = false;
                            break;
                        }
                        else if (qtdSaldo >= 0)
                        {
                            if (colunaChamada == 8)
                            {
                                valorBaseOpPropria += calcEntAnt.ValorBase2;
                            }

                            if (colunaChamada == 20)
                            {
                                valorBaseOpPropria += calcEntAnt.ValorBase1;
                            }

                            if (colunaChamada == 2)
                            {
                                if (adotaLei.Equals(EnumSimNao.Nao))
                                {
                                    valorBaseOpPropria += calcEntAnt.ValorBase1;
                                }
                                else
                                {
                                    valorBaseOpPropria += calcEntAnt.ValorBase2;
                                }
                            }

                            // Reaching exactly zero ends the walk and skips the opening-balance
                            // fallback.
                            continua = qtdSaldo == 0 ? false : true;
                            if (qtdSaldo == 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // The row holds more than is still needed, so its quantity is added
                            // back to make qtdSaldo the remainder again, and the base is prorated.
                            // Continuing the example, a second row of 8 units and ValorBase2 160
                            // drives qtdSaldo to -2, back to 6, and adds 160 / 8 × 6 = 120, for
                            // 160 in all. Column 20 adds the per-unit value instead.
                            qtdSaldo += calcEntAnt.QuantidadeItens;

                            if (colunaChamada == 8)
                            {
                                valorBaseOpPropria += ((calcEntAnt.ValorBase2 / calcEntAnt.QuantidadeItens) * qtdSaldo);
                            }

                            if (colunaChamada == 20)
                            {
                                valorBaseOpPropria += calcEntAnt.ValorBase1 / calcEntAnt.QuantidadeItens;
                            }

                            if (colunaChamada == 2)
                            {
                                if (adotaLei.Equals(EnumSimNao.Nao))
                                {
                                    valorBaseOpPropria += ((calcEntAnt.ValorBase1 / calcEntAnt.QuantidadeItens) * qtdSaldo);
                                }
                                else
                                {
                                    valorBaseOpPropria += ((calcEntAnt.ValorBase2 / calcEntAnt.QuantidadeItens) * qtdSaldo);
                                }
                            }

                            continua = false;
                            break;
                        }
                    }
                }
                // If the earlier rows did not cover the quantity, the opening balance carried by
                // the last row examined supplies the rest. The entry note then becomes that
                // balance's date with the number Estoque.
                if (continua)
                {
                    creditoIcmsProprioDtNotaEntradaEncontrada = calcEntAnt.SaldoInicial.DataSaldo.ToString("dd/MM/yyyy");
                    creditoIcmsProprioNrNotaEntradaEncontrada = "Estoque";
                    qtdSaldo -= calcEntAnt.SaldoInicial.QuantidadeProduto;
                    // The opening balance follows the same whole-or-prorated rule. It uses
                    // ValorBaseOpPropria for column 8, ValorBaseIcms for column 20, and for column
                    // 2 ValorBaseIcms when adotaLei is Nao or ValorBaseOpPropria otherwise.
                    if (qtdSaldo >= 0)
                    {
                        if (colunaChamada == 8)
                        {
                            valorBaseOpPropria += calcEntAnt.SaldoInicial.ValorBaseOpPropria;
                        }
                        else if (colunaChamada == 20)
                        {
                            valorBaseOpPropria += calcEntAnt.SaldoInicial.ValorBaseIcms;
                        }
                        else if (colunaChamada == 2)
                        {
                            if (adotaLei.Equals(EnumSimNao.Nao))
                            {
                                valorBaseOpPropria += calcEntAnt.SaldoInicial.ValorBaseIcms;
                            }
                            else
                            {
                                valorBaseOpPropria += calcEntAnt.SaldoInicial.ValorBaseOpPropria;
                            }
                        }
                    }
                    else
                    {
                        // Prorated share: with 6 units still needed and an opening balance of 10
                        // units and ValorBaseOpPropria 50 for column 8, the result gains 50 / 10 ×
                        // 6 = 30.
                        qtdSaldo += calcEntAnt.SaldoInicial.QuantidadeProduto;

                        if (colunaChamada == 8)
                        {
                            valorBaseOpPropria += ((calcEntAnt.SaldoInicial.ValorBaseOpPropria / calcEntAnt.SaldoInicial.QuantidadeProduto) * qtdSaldo);
                        }

                        if (colunaChamada == 20)
                        {
                            valorBaseOpPropria += calcEntAnt.SaldoInicial.ValorBaseIcms / calcEntAnt.SaldoInicial.QuantidadeProduto;
                        }
                        if (colunaChamada == 2)
                        {
                            if (adotaLei.Equals(EnumSimNao.Nao))
                            {
                                valorBaseOpPropria += ((calcEntAnt.SaldoInicial.ValorBaseIcms / calcEntAnt.SaldoInicial.QuantidadeProduto) * qtdSaldo);
                            }
                            else
                            {
                                valorBaseOpPropria += ((calcEntAnt.SaldoInicial.ValorBaseOpPropria / calcEntAnt.SaldoInicial.QuantidadeProduto) * qtdSaldo);
                            }
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException eSql)
            {
                throw new Exception(eSql.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }

            // Returns the accumulated value, or 0 when no row counted and the opening balance
            // added nothing.
            return valorBaseOpPropria;
        }

        /// <summary>
        /// Método utilizado para localizar as entradas anteriores.
        /// </summary>
        /// <param name="entradas"> Lista de entradas anterioes.</param>
        /// <returns> Retorna o objeto encontrado em caso de sucesso e nulo caso contrário.</returns>
		public EntradasAnteriores LocalizarEntradaAnterioresDentroMes(List<EntradasAnteriores> entradas)
        {

            // Scans the current product's entries from newest to oldest and returns the first one
            // not present in entradas, which lets a caller take entries one at a time. With
            // entries A, B, C and entradas holding C, it returns B.
            for (int cont = CalculoProdutoBll.lstEntradasAnteriores.Count - 1; cont >= 0; cont--)
            {
                var item = CalculoProdutoBll.lstEntradasAnteriores[cont];
                // Entries are matched by number, series, date, quantity and own-operation value
                // rather than by reference, so two entries equal in all five fields are treated as
                // one.
                if (!entradas.Exists(x => x.NumeroNota == item.NumeroNota && x.Serie == item.Serie && x.DataEmissao == item.DataEmissao && x.Quantidade == item.Quantidade && x.ValorOperacaoPropria == item.ValorOperacaoPropria))
                {
                    return item;
                }
            }

            // Null when every entry is already in entradas or the product has no entries.
            return null;
        }

        /**
         * Responsável pelo calculo de todos os produtos.
         */
        public void calculaProduto(int idProduto = 0)
        {
            // The DAOs must exist before the period check and the deletions below.
            EstanciaTodosDaos();
            try
            {
                // A period that holds the opening balance is refused with an alert and the method
                // returns. An exception from this check is only shown to the user, and the
                // calculation goes on.
                if (SaldoInicialBll.ePeriodoInicialSaldoInicial())
                {
                    Util.destroiAguardando();
                    Util.msnAlerta("Mês/Ano, referênte ao saldo inicial, não pode ser calculado!");
                    return;
                }
            }
            catch (Exception exSaldoInicial)
            {

                Util.msnErro(exSaldoInicial.ToString());
            }

            // Results of any previous run are cleared, including the cache used by
            // calculaEntradaAnteriores.
            limpaTodasListas();

            try
            {
                // Closing balances already saved for the period are deleted before they are
                // rebuilt. With idProduto greater than 0 only that product's balances go. Any
                // failure here stops the calculation.
                if (idProduto > 0)
                {
                    CalculoProdutoBll.saldoFinalBll.excluir(idProduto);
                }
                else
                {
                    CalculoProdutoBll.saldoFinalBll.excluir();
                }
            }
            catch (Exception eExcluiSaldoFinal)
            {
                // Rethrown as a plain Exception carrying the original text.
                throw new Exception(eExcluiSaldoFinal.ToString());
            }


            // Z reductions for the period and all equipment are loaded once, for the record 03
            // entries built in the loop.
            getListReducaoZs();
            getListEquipamentoEcfs();

            RelatorioCalculoProduto objRelatorioPlanilhaProduto;
            ProdutoNegativo objProdutoNegativo;
            SaldoFinal objSaldoFinal;
            ArquivoMagneticoReg02 objArq02;
            RelatorioCreditoIcmsProprio objRelatorioCreditoIcmsProprio;
            // Per-rate accumulators for 12, 18 and 25 percent. They run across all products and
            // feed the summary after the loop.
            decimal totUsuFinal12 = 0, totBaseEfetiva12 = 0, totFatoGerNaoReal12 = 0, totIsenta12 = 0, totOutroEstado12 = 0, totBaseEntDemHip12 = 0;
            decimal totUsuFinal18 = 0, totBaseEfetiva18 = 0, totFatoGerNaoReal18 = 0, totIsenta18 = 0, totOutroEstado18 = 0, totBaseEntDemHip18 = 0;
            decimal totUsuFinal25 = 0, totBaseEfetiva25 = 0, totFatoGerNaoReal25 = 0, totIsenta25 = 0, totOutroEstado25 = 0, totBaseEntDemHip25 = 0;
            // Running state of the current product, reset when a new product starts. valorTotal is
            // the stock value, saldo the quantity and valorUnit their ratio; ultimoValorUnit holds
            // the last positive unit value, used for exits met while valorUnit is 0.
            decimal ultimoValorUnit = 0, valorUnit = 0, valorBaseOpPropria = 0, valorBaseEntrada = 0, valorTotal = 0;
            decimal valorSaidaOutroEstado = 0, valorSaidaUsuFinal = 0, valorSaidaSubSeq = 0, valorSaidaIsenta = 0;
            decimal saldo = 0, qtdSaldoBase = 0, qtdUltimaEntrada = 0;
            // The product's latest type E entry; exits are priced from it first.
            EntradasAnteriores objEntradasAnteriores = null;
            decimal qtdEntradaAnteriores = 0;
            // Set after a row that leaves valorTotal at 0; the next priced exit then takes its
            // base from valorBaseOpPropria and saldo instead.
            bool tratamentoBaseEntradasAnteriores = false;
            // True until the product's first movement row has put the product into the record 04
            // list.
            bool usuFinal = true;
            // Product id of the previous row; a change starts a new product. It starts at 0, so
            // the first row starts a product unless its id is 0.
            int numeroCodigoInterno = 0;
            // Empty while the product has movements. It holds saldo_final or saldo_inicial when
            // the product carries only a closing or an opening balance, which makes the loop skip
            // the movement handling and save the closing balance at the product's last row.
            string msnGravaSaldo = string.Empty;
            // First day of the selected month, built day first and parsed with the current
            // culture; every closing balance is dated with it.
            DateTime dtTrataGeraSaldo = DateTime.Parse("01." + PeriodoSelecionado.Mes.GetHashCode().ToString("00") + "." + PeriodoSelecionado.Ano.ToString());

            // The loop treats consecutive rows with the same product id as one product. The DAO's
            // order must therefore keep each product's rows together, with any SF row and then any
            // SI row ahead of its movements.
            List<CalculoProduto> lstCalculoProduto = getListObjeto(idProduto);
            // Rows of types S, E and ED only; a product found here has movements.
            List<CalculoProduto> lstCalculoSimplificado = lstCalculoProduto.FindAll(x => x.TipoNotaFiscal == EnumTipoNota.S || x.TipoNotaFiscal == EnumTipoNota.E
                || x.TipoNotaFiscal == EnumTipoNota.ED);

            CalculoProduto objCalcProduto = new CalculoProduto();
            CalculoProduto calcProx = new CalculoProduto();
            // The company's AdotaLei setting picks the base used for user-final exits and for
            // summary lines linha06 and linha08.
            Empresa objEmpresa = CalculoProdutoBll.empresaBll.GetById(PeriodoSelecionado.EmpresaId);
            // Last Z reduction looked up. It is kept across rows so that consecutive rows of the
            // same reduction and equipment reuse it.
            ReducaoZ reducaoZ = new ReducaoZ();
            RelatorioPlanilhaProdutoFinal objRelatorioFinal;

            // Any exception inside an iteration stops the whole calculation and is rethrown with
            // the product code.
            for (int i = 0; i < lstCalculoProduto.Count; i++)
            {
                try
                {

                    // The product fields are filled before it is known whether this row becomes
                    // the opening row or a movement row; both paths use them.
                    objRelatorioPlanilhaProduto = new RelatorioCalculoProduto();
                    objCalcProduto = lstCalculoProduto[i];
                    objRelatorioPlanilhaProduto.cdProduto = objCalcProduto.Produto.Codigo;
                    objRelatorioPlanilhaProduto.idProduto = objCalcProduto.Produto.ProdutoId;
                    objRelatorioPlanilhaProduto.dsProduto = objCalcProduto.Produto.Codigo + " - " + objCalcProduto.Produto.Descricao;
                    objRelatorioPlanilhaProduto.unidadeMedida = objCalcProduto.Produto.UnidadeMedida;
                    objRelatorioPlanilhaProduto.vlAliqProduto = objCalcProduto.Produto.ValorAliquotaIcms.ToString("N3");

                    // Starting a product resets the running state, reads the opening balance, and
                    // writes an opening report row and an opening record 02.
                    if (numeroCodigoInterno != objCalcProduto.Produto.ProdutoId)
                    {

                        ultimoValorUnit = valorUnit = valorBaseOpPropria = valorBaseEntrada = valorTotal = 0;
                        valorSaidaOutroEstado = valorSaidaUsuFinal = 0;
                        saldo = qtdSaldoBase = qtdUltimaEntrada = 0;
                        tratamentoBaseEntradasAnteriores = false;
                        qtdEntradaAnteriores = 0m;
                        objEntradasAnteriores = new EntradasAnteriores();
                        lstEntradasAnteriores.Clear();
                        usuFinal = true;

                        // For a product with movements, the SF and SI rows at its start are
                        // stepped over. The balance fields are then read from the row reached,
                        // which is the first movement row.
                        if (lstCalculoSimplificado.Exists(x => x.Produto.ProdutoId == objCalcProduto.Produto.ProdutoId && (x.TipoNotaFiscal == EnumTipoNota.S
                            || x.TipoNotaFiscal == EnumTipoNota.E || x.TipoNotaFiscal == EnumTipoNota.ED)))
                        {
                            msnGravaSaldo = "";
                            if (objCalcProduto.TipoNotaFiscal == EnumTipoNota.SF)
                            {
                                objCalcProduto = lstCalculoProduto[++i];
                            }

                            if (objCalcProduto.TipoNotaFiscal == EnumTipoNota.SI)
                            {
                                objCalcProduto = lstCalculoProduto[++i];
                            }
                        }
                        else if (objCalcProduto.TipoNotaFiscal == EnumTipoNota.SF)
                        {
                            // A product without movements whose current row is a closing balance.
                            msnGravaSaldo = "saldo_final";

                            // With a closing quantity of 0 or less, a zero balance is saved at
                            // once, since the running values were just reset. The product's SI
                            // row, if any, is stepped over, and no report row is written.
                            if (objCalcProduto.SaldoFinal.QuantidadeProduto <= 0)
                            {
                                objSaldoFinal = new SaldoFinal();
                                objSaldoFinal.SaldoFinalId = 0;
                                objSaldoFinal.QuantidadeProduto = saldo;
                                objSaldoFinal.ValorUnitario = valorUnit;
                                objSaldoFinal.ValorTotal = valorTotal;
                                objSaldoFinal.DataSaldoFinal = dtTrataGeraSaldo;
                                objSaldoFinal.Produto.ProdutoId = objCalcProduto.Produto.ProdutoId;
                                objSaldoFinal.EmpresaId = PeriodoSelecionado.EmpresaId;

                                lstSaldoFinal.Add(objSaldoFinal);

                                if (lstCalculoProduto.Exists(x => x.Produto.ProdutoId == objCalcProduto.Produto.ProdutoId && x.TipoNotaFiscal == EnumTipoNota.SI))
                                {
                                    objCalcProduto = lstCalculoProduto[++i];
                                }
                                continue;
                            }
                        }
                        else
                        {
                            // A product with only an opening balance.
                            if (objCalcProduto.TipoNotaFiscal == EnumTipoNota.SI)
                            {
                                msnGravaSaldo = "saldo_inicial";
                            }
                        }
                        // A previous closing balance wins when its quantity or unit value is
                        // positive, or when its date is neither the default DateTime nor the first
                        // day of 1900 as shown by ToString. Otherwise the opening balance is used
                        // when it has a quantity or an own-operation base, and otherwise
                        // everything starts at 0.
                        if (objCalcProduto.SaldoFinal.QuantidadeProduto > 0 || objCalcProduto.SaldoFinal.ValorUnitario > 0 || !objCalcProduto.SaldoFinal.DataSaldoFinal.ToString().Equals("01/01/0001 00:00:00") && !objCalcProduto.SaldoFinal.DataSaldoFinal.ToString().Equals("01/01/1900 00:00:00"))
                        {
                            objRelatorioPlanilhaProduto.qtdSaldo = objCalcProduto.SaldoFinal.QuantidadeProduto.ToString("N3");
                            objRelatorioPlanilhaProduto.vlTotalSaldo = objCalcProduto.SaldoFinal.ValorTotal.ToString("N");
                            // The closing balance seeds the quantity, the stock value and the
                            // own-operation base; the own-operation base here also takes the
                            // closing ValorTotal.
                            qtdSaldoBase = objCalcProduto.SaldoFinal.QuantidadeProduto;
                            valorBaseOpPropria = objCalcProduto.SaldoFinal.ValorTotal;
                            valorTotal = objCalcProduto.SaldoFinal.ValorTotal;
                            saldo = objCalcProduto.SaldoFinal.QuantidadeProduto;
                            // A closing balance without a positive quantity starts the product
                            // with a unit value of 0, whatever ValorUnitario holds.
                            if (objCalcProduto.SaldoFinal.QuantidadeProduto <= 0)
                            {
                                valorUnit = 0;
                                objRelatorioPlanilhaProduto.vlUnitarioSaldo = 0.ToString("N6");
                            }
                            else
                            {
                                valorUnit = objCalcProduto.SaldoFinal.ValorUnitario;
                                objRelatorioPlanilhaProduto.vlUnitarioSaldo = objCalcProduto.SaldoFinal.ValorUnitario.ToString("N6");
                            }
                        }
                        else if (objCalcProduto.SaldoInicial.QuantidadeProduto > 0 || objCalcProduto.SaldoInicial.ValorBaseOpPropria > 0)
                        {
                            objRelatorioPlanilhaProduto.qtdSaldo = objCalcProduto.SaldoInicial.QuantidadeProduto.ToString("N3");
                            if (objCalcProduto.SaldoInicial.ValorBaseIcms > 0 && objCalcProduto.SaldoInicial.QuantidadeProduto > 0)
                            {
                                objRelatorioPlanilhaProduto.vlUnitarioSaldo = (objCalcProduto.SaldoInicial.ValorBaseIcms / objCalcProduto.SaldoInicial.QuantidadeProduto).ToString("N6");
                            }
                            else
                            {
                                objRelatorioPlanilhaProduto.vlUnitarioSaldo = 0.ToString("N6");
                            }
                            objRelatorioPlanilhaProduto.vlTotalSaldo = objCalcProduto.SaldoInicial.ValorBaseIcms.ToString("N");
                            qtdSaldoBase = objCalcProduto.SaldoInicial.QuantidadeProduto;
                            // For CFOP 1411 with complement 2, or 5405 with complement 0, the
                            // own-operation base starts from ValorBaseIcms instead of
                            // ValorBaseOpPropria.
                            if ((objCalcProduto.Cfop.NumeroCfop == 1411 && objCalcProduto.Cfop.NumeroCfopComplemento == 2) || (objCalcProduto.Cfop.NumeroCfop == 5405 && objCalcProduto.Cfop.NumeroCfopComplemento == 0))
                            {
                                valorBaseOpPropria = objCalcProduto.SaldoInicial.ValorBaseIcms;
                            }
                            else
                            {
                                valorBaseOpPropria = objCalcProduto.SaldoInicial.ValorBaseOpPropria;
                            }
                            valorTotal = objCalcProduto.SaldoInicial.ValorBaseIcms;
                            saldo = objCalcProduto.SaldoInicial.QuantidadeProduto;
                            if (valorTotal > 0 && saldo > 0)
                            {
                                valorUnit = valorTotal / saldo;
                            }
                            else
                            {
                                valorUnit = 0;
                            }

                            // Until an entry is met, credit rows name the opening balance as their
                            // entry, dated with the balance date.
                            creditoIcmsProprioDtNotaEntradaEncontrada = objCalcProduto.SaldoInicial.DataSaldo.ToString("dd/MM/yyyy");
                            creditoIcmsProprioNrNotaEntradaEncontrada = "Estoque";
                        }
                        else
                        {
                            objRelatorioPlanilhaProduto.qtdSaldo = 0.ToString("N3");
                            objRelatorioPlanilhaProduto.vlUnitarioSaldo = 0.ToString("N6");
                            objRelatorioPlanilhaProduto.vlTotalSaldo = 0.ToString("N");
                        }

                        // This row shows only the opening balance; movement rows follow it in the
                        // same list.
                        lstRelatorioPlanilhaProduto.Add(objRelatorioPlanilhaProduto);

                        /**
                         * MONTA OBJETO DO LEIAUTE 02
                         */
                        objArq02 = new ArquivoMagneticoReg02();
                        objArq02.tpRegistro = "02";
                        objArq02.cnpj = PeriodoSelecionado.CnpjEmpresa;
                        objArq02.inscEstadual = PeriodoSelecionado.InscricaoEstadualEmpresa;
                        objArq02.uf = "SP";
                        objArq02.dtEmissao = PeriodoSelecionado.Ano.ToString("0000") + PeriodoSelecionado.Mes.GetHashCode().ToString("00") + "01";
                        objArq02.serie = "SK";
                        objArq02.nrNota = "000000";
                        objArq02.nrCfop = "0002";
                        objArq02.nrCfopComplemento = "00";
                        objArq02.qtdProduto = saldo.ToString("N3");
                        objArq02.vlConfronto = 0.ToString();
                        objArq02.vlTotalBaseCalcRet = valorTotal.ToString("N2");
                        objArq02.cdProduto = objCalcProduto.Produto.Codigo;
                        objArq02.chassi = "";
                        objArq02.vlBaseCalcSubOp = 0.ToString();
                        lstArquivoMagneticoReg02Saldo.Add(objArq02);

                        // With movements, a fresh report row is started for the first movement,
                        // since the opening row was already added. A balance-only product goes to
                        // record 04 here and skips the movement handling below.
                        if (msnGravaSaldo.Equals(""))
                        {
                            objRelatorioPlanilhaProduto = new RelatorioCalculoProduto();
                            objRelatorioPlanilhaProduto.cdProduto = objCalcProduto.Produto.Codigo;
                            objRelatorioPlanilhaProduto.idProduto = objCalcProduto.Produto.ProdutoId;
                            objRelatorioPlanilhaProduto.dsProduto = objCalcProduto.Produto.Codigo + " - " + objCalcProduto.Produto.Descricao;
                            objRelatorioPlanilhaProduto.unidadeMedida = objCalcProduto.Produto.UnidadeMedida;
                            objRelatorioPlanilhaProduto.vlAliqProduto = objCalcProduto.Produto.ValorAliquotaIcms.ToString("N3");
                        }
                        else
                        {
                            lstArquivoMagneticoRegistro04.Add(objCalcProduto.Produto);
                        }
                        // Recorded so that the following rows of this product do not restart it.
                        numeroCodigoInterno = objCalcProduto.Produto.ProdutoId;
                    }

                    // Movement rows only: the entry or exit note columns are filled first, then
                    // the values by CFOP.
                    if (msnGravaSaldo.Equals(""))
                    {
                        objRelatorioPlanilhaProduto.dtEmissao = objCalcProduto.DataEmissaoNota.ToString("dd/MM/yyyy");

                        if (objCalcProduto.TipoNotaFiscal.Equals(EnumTipoNota.E) || objCalcProduto.TipoNotaFiscal.Equals(EnumTipoNota.ED))
                        {
                            objRelatorioPlanilhaProduto.nrNotaEntrada = objCalcProduto.NumeroNota.ToString();
                            objRelatorioPlanilhaProduto.serieEntrada = objCalcProduto.Serie.ToString();

                            // A type E row becomes the entry note used by credit rows until
                            // another entry or lookup replaces it.
                            if (objCalcProduto.TipoNotaFiscal.Equals(EnumTipoNota.E))
                            {
                                creditoIcmsProprioDtNotaEntradaEncontrada = objCalcProduto.DataEmissaoNota.ToString("dd/MM/yyyy");
                                creditoIcmsProprioNrNotaEntradaEncontrada = objCalcProduto.NumeroNota.ToString();
                                creditoIcmsProprioCnpjEntradaEncontrada = objCalcProduto.ForCli.Cnpj;
                                creditoIcmsProprioRazaoSocialEntradaEncontrada = objCalcProduto.ForCli.RazaoSocial;
                            }
                        }
                        else
                        {
                            objRelatorioPlanilhaProduto.nrNotaSaida = objCalcProduto.NumeroNota.ToString();
                            objRelatorioPlanilhaProduto.serieSaida = objCalcProduto.Serie.ToString();
                        }


                        // Ordinary movements take this branch; the listed CFOPs are handled in the
                        // two branches below. CFOP 2311 is the exception: it matches neither, so
                        // it leaves the running balance unchanged.
                        if (objCalcProduto.Cfop.NumeroCfop != 5411 && objCalcProduto.Cfop.NumeroCfop != 6411 && objCalcProduto.Cfop.NumeroCfop != 1411
                          && objCalcProduto.Cfop.NumeroCfop != 2311 && objCalcProduto.Cfop.NumeroCfop != 2411 && objCalcProduto.Cfop.NumeroCfop != 1661 &&
                          objCalcProduto.Cfop.NumeroCfop != 1662 && objCalcProduto.Cfop.NumeroCfop != 2661 && objCalcProduto.Cfop.NumeroCfop != 2662)
                        {
                            if (objCalcProduto.TipoNotaFiscal.Equals(EnumTipoNota.E) || objCalcProduto.TipoNotaFiscal.Equals(EnumTipoNota.ED))
                            {
                                // Any entry, E or ED, sets the base and quantity used to price the
                                // next exits; only type E also becomes objEntradasAnteriores and
                                // joins lstEntradasAnteriores.
                                valorBaseEntrada = objCalcProduto.ValorBase2;
                                qtdUltimaEntrada = objCalcProduto.QuantidadeItens;

                                if (objCalcProduto.TipoNotaFiscal.Equals(EnumTipoNota.E))
                                {
                                    // objEntradasAnteriores and the listed copy hold equal values,
                                    // so LocalizarEntradaAnterioresDentroMes finds and skips the
                                    // latest entry by value.
                                    objEntradasAnteriores = new EntradasAnteriores
                                    {
                                        NumeroNota = objCalcProduto.NumeroNota,
                                        Quantidade = objCalcProduto.QuantidadeItens,
                                        DataEmissao = objCalcProduto.DataEmissaoNota,
                                        ValorOperacaoPropria = objCalcProduto.ValorBase2,
                                        Serie = objCalcProduto.Serie.ToString()
                                    };

                                    qtdEntradaAnteriores = objCalcProduto.QuantidadeItens;

                                    EntradasAnteriores entAntiga = new EntradasAnteriores();
                                    entAntiga.NumeroNota = objCalcProduto.NumeroNota;
                                    entAntiga.Serie = objCalcProduto.Serie.ToString();
                                    entAntiga.DataEmissao = objCalcProduto.DataEmissaoNota;
                                    entAntiga.ValorOperacaoPropria = objCalcProduto.ValorBase2;
                                    entAntiga.Quantidade = objCalcProduto.QuantidadeItens;
                                    lstEntradasAnteriores.Add(entAntiga);
                                }

                                // These CFOPs restart the own-operation base from this entry
                                // alone.
                                if (objCalcProduto.Cfop.NumeroCfop == 1403 || objCalcProduto.Cfop.NumeroCfop == 2403
                                    || objCalcProduto.Cfop.NumeroCfop == 1652 || objCalcProduto.Cfop.NumeroCfop == 2652)
                                {
                                    qtdSaldoBase = objCalcProduto.QuantidadeItens;
                                    valorBaseOpPropria = objCalcProduto.ValorBase2;
                                }

                                // Weighted average: 10 units worth 100, plus an entry of 5 units
                                // with ValorBase1 80, gives 15 units worth 180 and a unit value of
                                // 12.
                                saldo += objCalcProduto.QuantidadeItens;
                                valorTotal += objCalcProduto.ValorBase1;

                                if (valorTotal > 0 && saldo > 0)
                                {
                                    valorUnit = valorTotal / saldo;
                                }
                                else
                                {
                                    valorUnit = 0;
                                }
                                objRelatorioPlanilhaProduto.qtdSaldo = saldo.ToString("N3");
                                objRelatorioPlanilhaProduto.vlTotalSaldo = valorTotal.ToString("N");
                                objRelatorioPlanilhaProduto.vlUnitarioSaldo = valorUnit.ToString("N6");
                                objRelatorioPlanilhaProduto.nrNotaEntrada = objCalcProduto.NumeroNota.ToString();
                                objRelatorioPlanilhaProduto.serieEntrada = objCalcProduto.Serie.ToString();
                                objRelatorioPlanilhaProduto.qtdEntrada = objCalcProduto.QuantidadeItens.ToString("N3");
                                objRelatorioPlanilhaProduto.vlBaseCalcRet = objCalcProduto.ValorBase1.ToString("N");
                            }
                            else
                            {
                                objRelatorioPlanilhaProduto.nrNotaSaida = objCalcProduto.NumeroNota.ToString();
                                objRelatorioPlanilhaProduto.serieSaida = objCalcProduto.Serie.ToString();
                                objRelatorioPlanilhaProduto.qtdSaida = objCalcProduto.QuantidadeItens.ToString("N3");
                                // An exit is priced at the current average. If that is 0, the last
                                // positive average is used; a positive average becomes the new
                                // fallback.
                                if (valorUnit > 0)
                                {
                                    ultimoValorUnit = valorUnit;
                                }
                                else
                                {
                                    valorUnit = ultimoValorUnit;
                                }
                                objRelatorioPlanilhaProduto.vlUnitarioSaida = valorUnit.ToString("N6");

                                // The CFOP's print column sorts the exit: column 2 is user final,
                                // columns 3, 4 and 5 have their own value columns, and column 6
                                // has no per-rate total. The value is quantity × unit value.
                                if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 2)
                                {
                                    valorSaidaUsuFinal = objCalcProduto.QuantidadeItens * valorUnit;
                                    objRelatorioPlanilhaProduto.vlSaidaUsuFinal = valorSaidaUsuFinal.ToString("N");
                                    // Totals add the value parsed back from its two-decimal text,
                                    // so they equal the sum of what the report shows: 3 × 12.3456
                                    // = 37.0368 adds 37.04. A rate other than 12, 18 or 25 throws
                                    // and stops the calculation.
                                    if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                    {
                                        totUsuFinal18 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaidaUsuFinal);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                    {
                                        totUsuFinal12 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaidaUsuFinal);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                    {
                                        totUsuFinal25 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaidaUsuFinal);
                                    }
                                    else
                                    {
                                        throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                    }

                                    // With AdotaLei Nao, the effective base is the priced exit.
                                    // Otherwise it is the row's ValorBase1, which also feeds the
                                    // effective-base totals.
                                    if (objEmpresa.AdotaLei == EnumSimNao.Nao)
                                    {
                                        objRelatorioPlanilhaProduto.vlBaseEfetConsFinal = valorSaidaUsuFinal.ToString("N");
                                    }
                                    else
                                    {
                                        objRelatorioPlanilhaProduto.vlBaseEfetConsFinal = objCalcProduto.ValorBase1.ToString("N");
                                        if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                        {
                                            totBaseEfetiva18 += objCalcProduto.ValorBase1;
                                        }
                                        else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                        {
                                            totBaseEfetiva12 += objCalcProduto.ValorBase1;
                                        }
                                        else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                        {
                                            totBaseEfetiva25 += objCalcProduto.ValorBase1;
                                        }
                                        else
                                        {
                                            throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                        }
                                    }
                                    tratamentoBaseEntradasAnteriores = false;
                                }

                                // Columns 3 and 4 follow the same pattern with their own totals.
                                if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 3)
                                {
                                    objRelatorioPlanilhaProduto.vlFatoGerNaoReal = (objCalcProduto.QuantidadeItens * valorUnit).ToString("N");
                                    if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                    {
                                        totFatoGerNaoReal18 += decimal.Parse(objRelatorioPlanilhaProduto.vlFatoGerNaoReal);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                    {
                                        totFatoGerNaoReal12 += decimal.Parse(objRelatorioPlanilhaProduto.vlFatoGerNaoReal);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                    {
                                        totFatoGerNaoReal25 += decimal.Parse(objRelatorioPlanilhaProduto.vlFatoGerNaoReal);
                                    }
                                    else
                                    {
                                        throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                    }
                                }

                                if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 4)
                                {
                                    objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid = (objCalcProduto.QuantidadeItens * valorUnit).ToString("N");
                                    if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                    {
                                        totIsenta18 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                    {
                                        totIsenta12 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                    {
                                        totIsenta25 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid);
                                    }
                                    else
                                    {
                                        throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                    }
                                }

                                // Column 5 also keeps the priced value in valorSaidaOutroEstado,
                                // and a non-empty value here later yields a credit report row.
                                if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 5)
                                {
                                    valorSaidaOutroEstado = objCalcProduto.QuantidadeItens * valorUnit;
                                    objRelatorioPlanilhaProduto.vlSaiOutroEstado = valorSaidaOutroEstado.ToString("N");
                                    if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                    {
                                        totOutroEstado18 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiOutroEstado);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                    {
                                        totOutroEstado12 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiOutroEstado);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                    {
                                        totOutroEstado25 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiOutroEstado);
                                    }
                                    else
                                    {
                                        throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                    }
                                }

                                // Column 6 fills its own column only; it has no per-rate total.
                                if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 6)
                                {
                                    objRelatorioPlanilhaProduto.vlSaiSubSeq = (objCalcProduto.QuantidadeItens * valorUnit).ToString("N");
                                    tratamentoBaseEntradasAnteriores = false;
                                }

                                // For exits outside columns 2 and 6, the base of the entries that
                                // supplied the goods is computed as well.
                                if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna != 6 && objCalcProduto.Cfop.ColunaImpressao.NumeroColuna != 2)
                                {
                                    decimal valorBaseEntDemHip = 0;
                                    decimal qtdRestante = 0;

                                    // When the latest entry holds enough units, the base is
                                    // prorated from it: an entry of 10 units with base 200 and an
                                    // exit of 4 give 200 / 10 × 4 = 80.
                                    if (valorBaseEntrada > 0 && objEntradasAnteriores.Quantidade > 0 && objCalcProduto.QuantidadeItens <= objEntradasAnteriores.Quantidade)
                                    {
                                        valorBaseEntDemHip = valorBaseEntrada / objEntradasAnteriores.Quantidade * objCalcProduto.QuantidadeItens;
                                    }
                                    else if (valorBaseEntrada > 0 && objEntradasAnteriores.Quantidade > 0 && objCalcProduto.QuantidadeItens > objEntradasAnteriores.Quantidade && lstEntradasAnteriores.Count > 1)
                                    {
                                        qtdRestante = objCalcProduto.QuantidadeItens - objEntradasAnteriores.Quantidade;
                                        valorBaseEntDemHip = valorBaseEntrada / objEntradasAnteriores.Quantidade * objEntradasAnteriores.Quantidade;

                                        List<EntradasAnteriores> lstEntradasUtilizadas = new List<EntradasAnteriores>();
                                        lstEntradasUtilizadas.Add(objEntradasAnteriores);
                                        // Each pass asks for the newest entry not yet used and
                                        // adds it to the used list, so the loop runs at most once
                                        // per entry.
                                        for (int cont = 0; cont < lstEntradasAnteriores.Count; cont++)
                                        {
                                            EntradasAnteriores entradaAnterior = LocalizarEntradaAnterioresDentroMes(lstEntradasUtilizadas);
                                            if (entradaAnterior != null)
                                            {
                                                if (qtdRestante <= entradaAnterior.Quantidade)
                                                {
                                                    valorBaseEntDemHip += entradaAnterior.ValorOperacaoPropria / entradaAnterior.Quantidade * qtdRestante;
                                                    qtdRestante = 0;
                                                    break;
                                                }

                                                valorBaseEntDemHip += entradaAnterior.ValorOperacaoPropria / entradaAnterior.Quantidade * entradaAnterior.Quantidade;
                                                qtdRestante -= entradaAnterior.Quantidade;
                                                lstEntradasUtilizadas.Add(entradaAnterior);
                                            }
                                        }

                                        // When the month's entries still fall short, the whole
                                        // base is recomputed from earlier periods for the full
                                        // exit quantity, replacing the partial sum.
                                        if (qtdRestante > 0)
                                        {
                                            valorBaseEntDemHip = calculaEntradaAnteriores(objCalcProduto.Produto.ProdutoId, objCalcProduto.DataEmissaoNota, objCalcProduto.QuantidadeItens, objEmpresa.AdotaLei, 8, EnumTipoNota.SF);
                                        }
                                    }
                                    else if (objCalcProduto.Cfop.NumeroCfop == 6949 || objCalcProduto.Cfop.NumeroCfop == 6409 || objCalcProduto.Cfop.NumeroCfop == 6655
                                        || objCalcProduto.Cfop.NumeroCfop == 6659 || objCalcProduto.Cfop.NumeroCfop == 6102 || objCalcProduto.Cfop.NumeroCfop == 6404
                                        || objCalcProduto.Cfop.NumeroCfop == 6108)
                                    {
                                        valorBaseEntDemHip = calculaEntradaAnteriores(objCalcProduto.Produto.ProdutoId, objCalcProduto.DataEmissaoNota, objCalcProduto.QuantidadeItens, objEmpresa.AdotaLei, 8, EnumTipoNota.SF);
                                    }

                                    // After a row that left the stock value at 0, the base is
                                    // instead the own-operation base spread over the quantity held
                                    // before this exit: 60 over 6 units for an exit of 2 gives 20.
                                    // The flag is then cleared.
                                    if (tratamentoBaseEntradasAnteriores)
                                    {
                                        if (valorBaseOpPropria > 0 && saldo > 0)
                                        {
                                            valorBaseEntDemHip = valorBaseOpPropria / saldo * objCalcProduto.QuantidadeItens;
                                        }
                                        tratamentoBaseEntradasAnteriores = false;
                                    }

                                    // The base also goes into the per-rate totals through its
                                    // two-decimal text.
                                    objRelatorioPlanilhaProduto.vlBaseEntDemHip = valorBaseEntDemHip.ToString("N");
                                    if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                    {
                                        totBaseEntDemHip18 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEntDemHip);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                    {
                                        totBaseEntDemHip12 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEntDemHip);
                                    }
                                    else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                    {
                                        totBaseEntDemHip25 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEntDemHip);
                                    }
                                    else
                                    {
                                        throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                    }

                                    qtdEntradaAnteriores -= objCalcProduto.QuantidadeItens;
                                    if (qtdEntradaAnteriores < 0)
                                    {
                                        qtdEntradaAnteriores = 0;
                                    }
                                }

                                // The exit leaves at the price just used. The average is
                                // recomputed only while quantity and value are both positive, and
                                // a negative result is set to 0.
                                saldo -= objCalcProduto.QuantidadeItens;
                                valorTotal -= objCalcProduto.QuantidadeItens * valorUnit;
                                if (valorTotal > 0 && saldo > 0)
                                {
                                    valorUnit = valorTotal / saldo;
                                }

                                if (valorUnit < 0)
                                {
                                    valorUnit = 0;
                                }

                                if (objCalcProduto.Cfop.NumeroCfop != 5411 || objCalcProduto.Cfop.NumeroCfop != 5661 || objCalcProduto.Cfop.NumeroCfop != 5662
                                    || objCalcProduto.Cfop.NumeroCfop != 6411 || objCalcProduto.Cfop.NumeroCfop != 6661 || objCalcProduto.Cfop.NumeroCfop != 6662)
                                {
                                    if (saldo == 0)
                                    {
                                        objRelatorioPlanilhaProduto.vlTotalSaldo = "0,00";
                                        valorTotal = 0;
                                    }
                                }

                                objRelatorioPlanilhaProduto.qtdSaldo = saldo.ToString("N3");
                                objRelatorioPlanilhaProduto.vlTotalSaldo = valorTotal.ToString("N");
                                objRelatorioPlanilhaProduto.vlUnitarioSaldo = valorUnit.ToString("N6");
                            }
                        }
                        else if (objCalcProduto.Cfop.NumeroCfop == 5411 || objCalcProduto.Cfop.NumeroCfop == 6411)
                        {
                            objRelatorioPlanilhaProduto.nrNotaSaida = string.Empty;
                            objRelatorioPlanilhaProduto.serieSaida = string.Empty;
                            objRelatorioPlanilhaProduto.qtdSaida = string.Empty;
                            objRelatorioPlanilhaProduto.vlBaseCalcRet = string.Empty;

                            saldo += -objCalcProduto.QuantidadeItens;
                            valorTotal += -objCalcProduto.ValorBase1;
                            if (valorTotal > 0 && saldo > 0)
                            {
                                valorUnit = valorTotal / saldo;
                            }
                            else
                            {
                                valorUnit = 0;
                            }

                            objRelatorioPlanilhaProduto.nrNotaEntrada = objCalcProduto.NumeroNota.ToString();
                            objRelatorioPlanilhaProduto.serieEntrada = objCalcProduto.Serie.ToString();
                            objRelatorioPlanilhaProduto.qtdEntrada = (-objCalcProduto.QuantidadeItens).ToString("N3");
                            objRelatorioPlanilhaProduto.vlBaseCalcRet = (-objCalcProduto.ValorBase1).ToString("N");
                            objRelatorioPlanilhaProduto.qtdSaldo = saldo.ToString("N3");
                            objRelatorioPlanilhaProduto.vlTotalSaldo = valorTotal.ToString("N");
                            objRelatorioPlanilhaProduto.vlUnitarioSaldo = valorUnit.ToString("N6");
                        }
                        else if (objCalcProduto.Cfop.NumeroCfop == 1411 || objCalcProduto.Cfop.NumeroCfop == 2411 || objCalcProduto.Cfop.NumeroCfop == 1661
                            || objCalcProduto.Cfop.NumeroCfop == 1662 || objCalcProduto.Cfop.NumeroCfop == 2661 || objCalcProduto.Cfop.NumeroCfop == 2662)
                        {
                            objRelatorioPlanilhaProduto.nrNotaEntrada = string.Empty;
                            objRelatorioPlanilhaProduto.serieEntrada = string.Empty;
                            objRelatorioPlanilhaProduto.qtdEntrada = string.Empty;
                            objRelatorioPlanilhaProduto.nrNotaSaida = objCalcProduto.NumeroNota.ToString();
                            objRelatorioPlanilhaProduto.serieSaida = objCalcProduto.Serie.ToString();

                            // qtdUltimaEntrada holds the negated quantity, shown as a negative
                            // exit; with a quantity of 0 it keeps its previous value.
                            if (objCalcProduto.QuantidadeItens > 0)
                            {
                                qtdUltimaEntrada = -objCalcProduto.QuantidadeItens;
                            }
                            objRelatorioPlanilhaProduto.qtdSaida = qtdUltimaEntrada.ToString("N3");

                            if (valorUnit > 0)
                            {
                                ultimoValorUnit = valorUnit;
                            }
                            else
                            {
                                valorUnit = ultimoValorUnit;
                            }

                            // With no average available, the unit value comes from earlier periods
                            // through calculaEntradaAnteriores for column 20.
                            if (valorUnit <= 0)
                            {
                                valorUnit = calculaEntradaAnteriores(objCalcProduto.Produto.ProdutoId, objCalcProduto.DataEmissaoNota, objCalcProduto.QuantidadeItens, objEmpresa.AdotaLei, 20, EnumTipoNota.SF);
                            }

                            if (valorUnit > 0)
                            {
                                // The exit unit value stays empty in the report when no positive
                                // value was found.
                                objRelatorioPlanilhaProduto.vlUnitarioSaida = valorUnit.ToString("N6");
                            }

                            // The priced value is negative here. With AdotaLei other than Nao, the
                            // effective base comes from earlier periods for column 2, and the
                            // user-final total takes that effective base rather than the priced
                            // value.
                            if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 2)
                            {
                                valorSaidaUsuFinal = -(objCalcProduto.QuantidadeItens * valorUnit);
                                objRelatorioPlanilhaProduto.vlSaidaUsuFinal = valorSaidaUsuFinal.ToString("N");
                                if (objEmpresa.AdotaLei == EnumSimNao.Nao)
                                {
                                    objRelatorioPlanilhaProduto.vlBaseEfetConsFinal = valorSaidaUsuFinal.ToString("N");
                                }
                                else
                                {
                                    objRelatorioPlanilhaProduto.vlBaseEfetConsFinal = calculaEntradaAnteriores(objCalcProduto.Produto.ProdutoId, objCalcProduto.DataEmissaoNota, objCalcProduto.QuantidadeItens, objEmpresa.AdotaLei, 2, EnumTipoNota.SF).ToString("N");
                                }
                                tratamentoBaseEntradasAnteriores = false;

                                if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                {
                                    totUsuFinal18 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEfetConsFinal);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                {
                                    totUsuFinal12 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEfetConsFinal);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                {
                                    totUsuFinal25 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEfetConsFinal);
                                }
                                else
                                {
                                    throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                }
                            }

                            // Columns 3 and 4 are negated the same way and added to their per-rate
                            // totals.
                            if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 3)
                            {
                                objRelatorioPlanilhaProduto.vlFatoGerNaoReal = (-(objCalcProduto.QuantidadeItens * valorUnit)).ToString("N");
                                if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                {
                                    totFatoGerNaoReal18 += decimal.Parse(objRelatorioPlanilhaProduto.vlFatoGerNaoReal);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                {
                                    totFatoGerNaoReal12 += decimal.Parse(objRelatorioPlanilhaProduto.vlFatoGerNaoReal);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                {
                                    totFatoGerNaoReal25 += decimal.Parse(objRelatorioPlanilhaProduto.vlFatoGerNaoReal);
                                }
                                else
                                {
                                    throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                }
                            }

                            if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 4)
                            {
                                valorSaidaIsenta = -(objCalcProduto.QuantidadeItens * valorUnit);
                                objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid = valorSaidaIsenta.ToString("N");
                                if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                {
                                    totIsenta18 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                {
                                    totIsenta12 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                {
                                    totIsenta25 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid);
                                }
                                else
                                {
                                    throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                }
                            }

                            if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 5)
                            {
                                valorSaidaOutroEstado = -(objCalcProduto.QuantidadeItens * valorUnit);
                                // For an entry row, qtdUltimaEntrada already holds the negated
                                // quantity, so both forms give the same negative value when the
                                // quantity is positive.
                                if (objCalcProduto.TipoNotaFiscal == EnumTipoNota.E || objCalcProduto.TipoNotaFiscal == EnumTipoNota.ED)
                                {
                                    valorSaidaOutroEstado = qtdUltimaEntrada * valorUnit;
                                }
                                objRelatorioPlanilhaProduto.vlSaiOutroEstado = valorSaidaOutroEstado.ToString("N");
                                if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                {
                                    totOutroEstado18 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiOutroEstado);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                {
                                    totOutroEstado12 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiOutroEstado);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                {
                                    totOutroEstado25 += decimal.Parse(objRelatorioPlanilhaProduto.vlSaiOutroEstado);
                                }
                                else
                                {
                                    throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                }
                            }

                            // The negative column 6 value is kept in valorSaidaSubSeq for the
                            // rebooking below.
                            if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna == 6)
                            {
                                valorSaidaSubSeq = -(objCalcProduto.QuantidadeItens * valorUnit);
                                objRelatorioPlanilhaProduto.vlSaiSubSeq = valorSaidaSubSeq.ToString("N");
                                tratamentoBaseEntradasAnteriores = false;
                            }

                            if (objCalcProduto.Cfop.ColunaImpressao.NumeroColuna != 6 && objCalcProduto.Cfop.NumeroCfop != 1411 && objCalcProduto.Cfop.NumeroCfop != 1662
                                && objCalcProduto.Cfop.NumeroCfop == 2411 && objCalcProduto.Cfop.NumeroCfopComplemento != 2)
                            {
                                if (qtdSaldoBase >= 0)
                                {
                                    decimal valorBaseDevolucao = calculaEntradaAnteriores(objCalcProduto.Produto.ProdutoId, objCalcProduto.DataEmissaoNota, objCalcProduto.QuantidadeItens, objEmpresa.AdotaLei, 8, objCalcProduto.TipoNotaFiscal);
                                    if (objCalcProduto.Cfop.NumeroCfop == 2411)
                                    {
                                        valorBaseDevolucao *= -1;
                                    }
                                    objRelatorioPlanilhaProduto.vlBaseEntDemHip = valorBaseDevolucao.ToString("N");
                                }
                                else
                                {
                                    objRelatorioPlanilhaProduto.vlBaseEntDemHip = (valorBaseOpPropria / qtdUltimaEntrada * qtdUltimaEntrada).ToString("N");
                                }

                                if (objCalcProduto.Produto.ValorAliquotaIcms == 18)
                                {
                                    totBaseEntDemHip18 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEntDemHip);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 12)
                                {
                                    totBaseEntDemHip12 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEntDemHip);
                                }
                                else if (objCalcProduto.Produto.ValorAliquotaIcms == 25)
                                {
                                    totBaseEntDemHip25 += decimal.Parse(objRelatorioPlanilhaProduto.vlBaseEntDemHip);
                                }
                                else
                                {
                                    throw new Exception("Produto: " + objCalcProduto.Produto.Codigo + ", com aliquota de " + objCalcProduto.Produto.ValorAliquotaIcms.ToString());
                                }
                            }

                            // A return that is an entry puts its quantity back into stock and
                            // takes the column value back out of the stock value; since that value
                            // is negative, the stock value grows. A 1662 return of 4 units at 10
                            // adds 4 units and 40.
                            if (objCalcProduto.TipoNotaFiscal == EnumTipoNota.E || objCalcProduto.TipoNotaFiscal == EnumTipoNota.ED)
                            {
                                qtdUltimaEntrada = objCalcProduto.QuantidadeItens;

                                if (objCalcProduto.Cfop.NumeroCfop == 2411)
                                {
                                    saldo += qtdUltimaEntrada;
                                    valorTotal -= valorSaidaOutroEstado;
                                }

                                if (objCalcProduto.Cfop.NumeroCfop == 1411)
                                {
                                    saldo += qtdUltimaEntrada;
                                    if (objCalcProduto.Cfop.NumeroCfopComplemento == 1)
                                    {
                                        valorTotal -= valorSaidaSubSeq;
                                    }

                                    if (objCalcProduto.Cfop.NumeroCfopComplemento == 2)
                                    {
                                        valorTotal -= valorSaidaUsuFinal;
                                    }

                                    if (objCalcProduto.Cfop.NumeroCfopComplemento == 3 || objCalcProduto.Cfop.NumeroCfopComplemento == 4)
                                    {
                                        valorTotal -= valorSaidaIsenta;
                                    }
                                }

                                if (objCalcProduto.Cfop.NumeroCfop == 1661)
                                {
                                    saldo += qtdUltimaEntrada;
                                    valorTotal -= valorSaidaSubSeq;
                                }

                                if (objCalcProduto.Cfop.NumeroCfop == 1662)
                                {
                                    saldo += qtdUltimaEntrada;
                                    valorTotal -= valorSaidaUsuFinal;
                                }

                                if (objCalcProduto.Cfop.NumeroCfop == 2662)
                                {
                                    saldo += qtdUltimaEntrada;
                                    valorTotal -= valorSaidaUsuFinal;
                                }

                                // Any other CFOP in this branch is put back into the balance at the
                                // current unit value.
                                if (objCalcProduto.Cfop.NumeroCfop != 1411 && objCalcProduto.Cfop.NumeroCfop != 2411 && objCalcProduto.Cfop.NumeroCfop != 1661
                                    && objCalcProduto.Cfop.NumeroCfop != 1662 && objCalcProduto.Cfop.NumeroCfop != 2662)
                                {
                                    saldo += qtdUltimaEntrada;
                                    valorTotal += qtdUltimaEntrada * valorUnit;
                                }

                                objRelatorioPlanilhaProduto.qtdSaldo = saldo.ToString("N3");
                                objRelatorioPlanilhaProduto.vlTotalSaldo = valorTotal.ToString("N");
                                // The shown unit value is computed afresh and shows 0 when
                                // quantity or value is not positive; valorUnit itself is left as
                                // it was.
                                if (valorTotal > 0 && saldo > 0)
                                {
                                    objRelatorioPlanilhaProduto.vlUnitarioSaldo = (valorTotal / saldo).ToString("N6");
                                }
                                else
                                {
                                    objRelatorioPlanilhaProduto.vlUnitarioSaldo = 0.ToString("N6");
                                }
                            }
                        }

                        // Each row that leaves the quantity below zero is listed, so a product can
                        // appear several times.
                        if (saldo < 0)
                        {
                            objProdutoNegativo = new ProdutoNegativo();
                            objProdutoNegativo.ItemId = objCalcProduto.ItemId;
                            objProdutoNegativo.Serie = objCalcProduto.Serie.ToString();
                            objProdutoNegativo.NumeroNota = objCalcProduto.NumeroNota;
                            objProdutoNegativo.ProdutoId = objCalcProduto.Produto.ProdutoId;
                            objProdutoNegativo.ProdutoCodigo = objCalcProduto.Produto.Codigo;
                            objProdutoNegativo.QuantidadeSaldo = saldo;
                            objProdutoNegativo.TipoNota = objCalcProduto.TipoNotaFiscal;
                            lstProdutoNegativo.Add(objProdutoNegativo);
                        }

                        // A credit row is written when the row has an interstate exit value or an
                        // entry base.
                        if (!string.IsNullOrEmpty(objRelatorioPlanilhaProduto.vlSaiOutroEstado) || !string.IsNullOrEmpty(objRelatorioPlanilhaProduto.vlBaseEntDemHip))
                        {
                            objRelatorioCreditoIcmsProprio = new RelatorioCreditoIcmsProprio();
                            objRelatorioCreditoIcmsProprio.cnpjCliente = Util.formataCnpjCpf(objCalcProduto.ForCli.Cnpj);
                            objRelatorioCreditoIcmsProprio.cdProduto = objCalcProduto.Produto.Codigo;
                            objRelatorioCreditoIcmsProprio.dsProduto = objCalcProduto.Produto.Descricao;
                            objRelatorioCreditoIcmsProprio.razaoSocial = objCalcProduto.ForCli.RazaoSocial;
                            objRelatorioCreditoIcmsProprio.serieSaida = objCalcProduto.Serie.ToString();
                            objRelatorioCreditoIcmsProprio.nrNotaSaida = objCalcProduto.NumeroNota.ToString();
                            objRelatorioCreditoIcmsProprio.qtdSaida = objCalcProduto.QuantidadeItens.ToString();
                            objRelatorioCreditoIcmsProprio.vlBaseIcms = objRelatorioPlanilhaProduto.vlSaiOutroEstado;
                            objRelatorioCreditoIcmsProprio.dtEmissaoSaida = objCalcProduto.DataEmissaoNota.ToString("dd/MM/yyyy");
                            objRelatorioCreditoIcmsProprio.vlAliqProduto = objCalcProduto.Produto.ValorAliquotaIcms.ToString("N3");
                            objRelatorioCreditoIcmsProprio.nrCfop = objCalcProduto.Cfop.ToString();
                            // The entry note comes from the shared fields, set by the latest
                            // entry, the opening balance or an earlier-period lookup.
                            objRelatorioCreditoIcmsProprio.nrNotaEntrada = creditoIcmsProprioNrNotaEntradaEncontrada;
                            objRelatorioCreditoIcmsProprio.dtEmissaoEntrada = creditoIcmsProprioDtNotaEntradaEncontrada;
                            objRelatorioCreditoIcmsProprio.cnpjForCliEntrada = Util.formataCnpjCpf(creditoIcmsProprioCnpjEntradaEncontrada);
                            objRelatorioCreditoIcmsProprio.razaoSocialForCliEntrada = creditoIcmsProprioRazaoSocialEntradaEncontrada;

                            // vlIcms is the entry base times the rate. vlBaseOpPropria adds the
                            // effective user-final base to the entry base, and vlIcmsOpPropria
                            // applies the rate to that sum: bases of 100 and 50 at 18 percent give
                            // 150 and 27.00.
                            decimal valorBaseCredito = decimal.Parse(string.IsNullOrEmpty(objRelatorioPlanilhaProduto.vlBaseEntDemHip) ? "0" : objRelatorioPlanilhaProduto.vlBaseEntDemHip);
                            objRelatorioCreditoIcmsProprio.vlIcms = (valorBaseCredito * (objCalcProduto.Produto.ValorAliquotaIcms / 100)).ToString();
                            objRelatorioCreditoIcmsProprio.vlIcmsOpPropria = valorBaseCredito.ToString("N");

                            decimal valorBaseEntDemHipCredito = 0;
                            decimal valorBaseEfetConsFinalCredito = 0;
                            decimal.TryParse(objRelatorioPlanilhaProduto.vlBaseEntDemHip, out valorBaseEntDemHipCredito);
                            decimal.TryParse(objRelatorioPlanilhaProduto.vlBaseEfetConsFinal, out valorBaseEfetConsFinalCredito);
                            objRelatorioCreditoIcmsProprio.vlBaseOpPropria = (valorBaseEntDemHipCredito + valorBaseEfetConsFinalCredito).ToString();
                            objRelatorioCreditoIcmsProprio.vlIcmsOpPropria = (objCalcProduto.Produto.ValorAliquotaIcms / 100 * (valorBaseEntDemHipCredito + valorBaseEfetConsFinalCredito)).ToString("N");
                            lstRelatorioCreditoIcmsProprio.Add(objRelatorioCreditoIcmsProprio);
                        }

                        // The movement row is added after all its columns are set; the opening row
                        // was added earlier.
                        objRelatorioPlanilhaProduto.tpNf = objCalcProduto.TipoNotaFiscal.ToString();
                        lstRelatorioPlanilhaProduto.Add(objRelatorioPlanilhaProduto);

                        // A row that leaves the stock value at 0 makes the next priced exit use
                        // the own-operation base.
                        if (valorTotal == 0)
                        {
                            tratamentoBaseEntradasAnteriores = true;
                        }
                        else
                        {
                            tratamentoBaseEntradasAnteriores = false;
                        }

                        /**
                         * MONTA OBJETO DO LEIAUTE 02
                         */
                        objArq02 = new ArquivoMagneticoReg02();
                        objArq02.tpRegistro = "02";
                        objArq02.cnpj = objCalcProduto.ForCli.Cnpj;
                        objArq02.inscEstadual = objCalcProduto.ForCli.InscricaoEstadual;
                        objArq02.uf = objCalcProduto.ForCli.Endereco.Municipio.Uf.Sigla;
                        objArq02.dtEmissao = objCalcProduto.DataEmissaoNota.ToString("yyyyMMdd");
                        objArq02.serie = objCalcProduto.Serie.ToString();
                        objArq02.nrNota = objCalcProduto.NumeroNota.ToString();
                        objArq02.nrCfop = objCalcProduto.Cfop.NumeroCfop.ToString();
                        objArq02.nrCfopComplemento = objCalcProduto.Cfop.NumeroCfopComplemento.ToString();

                        decimal auxValor1 = 0, auxValor2 = 0, auxValor3 = 0, auxValor4 = 0, auxValor5 = 0, auxValor6 = 0;
                        // TryParse leaves 0 for an empty column, so the quantity is whichever of
                        // the entry or exit quantity was filled, keeping a negative sign for
                        // returns.
                        decimal.TryParse(objRelatorioPlanilhaProduto.qtdEntrada, out auxValor1);
                        decimal.TryParse(objRelatorioPlanilhaProduto.qtdSaida, out auxValor2);
                        objArq02.qtdProduto = (auxValor1 + auxValor2).ToString("N3");

                        auxValor1 = 0;
                        auxValor2 = 0;
                        decimal.TryParse(objRelatorioPlanilhaProduto.vlSaidaUsuFinal, out auxValor1);
                        decimal.TryParse(objRelatorioPlanilhaProduto.vlFatoGerNaoReal, out auxValor2);
                        decimal.TryParse(objRelatorioPlanilhaProduto.vlSaiIsentaNaoIncid, out auxValor3);
                        decimal.TryParse(objRelatorioPlanilhaProduto.vlSaiOutroEstado, out auxValor4);
                        decimal.TryParse(objRelatorioPlanilhaProduto.vlSaiSubSeq, out auxValor5);
                        // The base total sums every value column of the row; vlConfronto adds the
                        // effective user-final base and the entry base.
                        decimal.TryParse(objRelatorioPlanilhaProduto.vlBaseCalcRet, out auxValor6);
                        objArq02.vlTotalBaseCalcRet = (auxValor1 + auxValor2 + auxValor3 + auxValor4 + auxValor5 + auxValor6).ToString("N2");

                        auxValor1 = 0;
                        auxValor2 = 0;
                        decimal.TryParse(objRelatorioPlanilhaProduto.vlBaseEfetConsFinal, out auxValor1);
                        decimal.TryParse(objRelatorioPlanilhaProduto.vlBaseEntDemHip, out auxValor2);
                        objArq02.vlConfronto = (auxValor1 + auxValor2).ToString("N2");
                        objArq02.cdProduto = objCalcProduto.Produto.Codigo;
                        objArq02.chassi = "";
                        objArq02.vlBaseCalcSubOp = 0.ToString();

                        // Rows without a Z reduction stay record 02. The others become record 03
                        // entries, and the record 02 built for them is not kept.
                        if (objCalcProduto.ReducaoZId == 0)
                        {
                            lstArquivoMagneticoReg02.Add(objArq02);
                        }
                        else
                        {
                            // The Z reduction is looked up only when the reduction or equipment id
                            // differs from the previous lookup; FirstOrDefault gives null when
                            // none matches.
                            if (reducaoZ.ReducaoZId != objCalcProduto.ReducaoZId || reducaoZ.EquipamentoECF.EquipamentoEcfId != objCalcProduto.EquipamentoEcfId)
                            {
                                reducaoZ = lstReducaoZs.FirstOrDefault(x => x.ReducaoZId == objCalcProduto.ReducaoZId && x.EquipamentoECF.EquipamentoEcfId == objCalcProduto.EquipamentoEcfId);
                            }

                            /**
                             * MONTA OBJETO DO LEIAUTE 03
                             */
                            ArquivoMagneticoReg03 objArq03 = new ArquivoMagneticoReg03();
                            objArq03.EquipamentoEcf = lstEquipamentoEcfs.FirstOrDefault(x => x.EquipamentoEcfId == objCalcProduto.EquipamentoEcfId && x.EmpresaId == PeriodoSelecionado.EmpresaId);
                            objArq03.ReducaoZ = reducaoZ;
                            objArq03.CodigoProduto = objCalcProduto.Produto.Codigo;
                            objArq03.Quantidade = objCalcProduto.QuantidadeItens;
                            // With AdotaLei Nao, the record carries ValorBase1; otherwise it
                            // carries the last user-final value rounded to two decimals.
                            if (objEmpresa.AdotaLei == EnumSimNao.Nao)
                            {
                                objArq03.ValorBaseCalcRetencao = objCalcProduto.ValorBase1;
                            }
                            else
                            {
                                objArq03.ValorBaseCalcRetencao = decimal.Parse(valorSaidaUsuFinal.ToString("N2"));
                            }
                            // auxValor1 still holds the effective user-final base parsed for
                            // vlConfronto, and that becomes the confront value.
                            objArq03.ValorConfronto = auxValor1;
                            lstArquivoMagneticoReg03.Add(objArq03);
                        }

                        // Adds the product to record 04 at its first movement row; the flag is set
                        // back to true only when a new product starts.
                        if (usuFinal)
                        {
                            lstArquivoMagneticoRegistro04.Add(objCalcProduto.Produto);
                            usuFinal = false;
                        }
                    }

                    // The row after this one, or the first row at the end of the list; the check
                    // below also tests for the last index, so the wrap never decides alone.
                    calcProx = lstCalculoProduto[i + 1 < lstCalculoProduto.Count ? i + 1 : 0];

                    // Every product has its closing balance saved once, on its last row, also
                    // when it carries only an opening and an earlier closing balance.
                    if (!msnGravaSaldo.Equals("") && (objCalcProduto.Produto.ProdutoId != calcProx.Produto.ProdutoId || i + 1 == lstCalculoProduto.Count))
                    {
                        objSaldoFinal = new SaldoFinal();
                        objSaldoFinal.SaldoFinalId = 0;
                        objSaldoFinal.QuantidadeProduto = saldo;
                        objSaldoFinal.ValorUnitario = valorUnit;
                        objSaldoFinal.ValorTotal = valorTotal;
                        objSaldoFinal.DataSaldoFinal = dtTrataGeraSaldo;
                        objSaldoFinal.Produto.ProdutoId = objCalcProduto.Produto.ProdutoId;
                        objSaldoFinal.EmpresaId = PeriodoSelecionado.EmpresaId;
                        lstSaldoFinal.Add(objSaldoFinal);
                    }
                    else if (objCalcProduto.Produto.ProdutoId != calcProx.Produto.ProdutoId || i + 1 == lstCalculoProduto.Count)
                    {
                        objSaldoFinal = new SaldoFinal();
                        objSaldoFinal.SaldoFinalId = 0;
                        objSaldoFinal.QuantidadeProduto = saldo;
                        objSaldoFinal.ValorUnitario = valorUnit;
                        objSaldoFinal.ValorTotal = valorTotal;
                        objSaldoFinal.DataSaldoFinal = dtTrataGeraSaldo;
                        objSaldoFinal.Produto.ProdutoId = objCalcProduto.Produto.ProdutoId;
                        objSaldoFinal.EmpresaId = PeriodoSelecionado.EmpresaId;
                        lstSaldoFinal.Add(objSaldoFinal);
                    }
                }
                catch (Exception eCalculo)
                {
                    // Wraps any failure with the product code of the row being processed.
                    throw new Exception("Erro: Cód. Produto: " + objCalcProduto.Produto.Codigo + " " + eCalculo.ToString());
                }
            }

            // The summary is built once for all products. For each rate, linha05 adds linha01 to
            // linha04. linha06 is the user-final total with AdotaLei Nao and the effective base
            // otherwise, linha07 is the entry base, and linha08 adds linha06 and linha07.
            objRelatorioFinal = new RelatorioPlanilhaProdutoFinal();

            // Alíquota de 12%
            objRelatorioFinal.col12linha01 = totUsuFinal12.ToString("N");
            objRelatorioFinal.col12linha02 = totFatoGerNaoReal12.ToString("N");
            objRelatorioFinal.col12linha03 = totIsenta12.ToString("N");
            objRelatorioFinal.col12linha04 = totOutroEstado12.ToString("N");
            objRelatorioFinal.col12linha05 = (totUsuFinal12 + totFatoGerNaoReal12 + totIsenta12 + totOutroEstado12).ToString("N");
            decimal linha05Aliq12 = 0;
            decimal.TryParse(objRelatorioFinal.col12linha05, out linha05Aliq12);
            if (objEmpresa.AdotaLei == EnumSimNao.Nao)
            {
                objRelatorioFinal.col12linha06 = totUsuFinal12.ToString("N");
                objRelatorioFinal.col12linha08 = (totUsuFinal12 + totBaseEntDemHip12).ToString("N");
            }
            else
            {
                objRelatorioFinal.col12linha06 = totBaseEfetiva12.ToString("N");
                objRelatorioFinal.col12linha08 = (totBaseEfetiva12 + totBaseEntDemHip12).ToString("N");
            }
            objRelatorioFinal.col12linha07 = totBaseEntDemHip12.ToString("N");
            decimal linha08Aliq12 = 0;
            decimal.TryParse(objRelatorioFinal.col12linha08, out linha08Aliq12);
            decimal linha09Aliq12 = 0;
            decimal linha10Aliq12 = 0;
            // When linha05 is below linha08, linha09 gets effective base plus interstate minus
            // user final and entry base, negated; otherwise linha10 gets user final plus
            // interstate minus effective base and entry base. With AdotaLei Nao, user final 1000,
            // interstate 200 and entry base 300, linha05 is 1200, linha08 is 1300, and linha09 is
            // 1100.
            if (linha05Aliq12 < linha08Aliq12)
            {
                objRelatorioFinal.col12linha09 = ((totBaseEfetiva12 + totOutroEstado12 - (totUsuFinal12 + totBaseEntDemHip12)) * -1).ToString("N");
                decimal.TryParse(objRelatorioFinal.col12linha09, out linha09Aliq12);
            }
            else
            {
                objRelatorioFinal.col12linha10 = (totUsuFinal12 + totOutroEstado12 - (totBaseEfetiva12 + totBaseEntDemHip12)).ToString("N");
                decimal.TryParse(objRelatorioFinal.col12linha10, out linha10Aliq12);
            }
            // linha11 and linha12 apply the rate and stay blank when the product is 0: a linha09
            // of 1100 gives 132.00 in linha11.
            objRelatorioFinal.col12linha11 = linha09Aliq12 * 0.12m == 0 ? "" : (linha09Aliq12 * 0.12m).ToString("N");
            objRelatorioFinal.col12linha12 = linha10Aliq12 * 0.12m == 0 ? "" : (linha10Aliq12 * 0.12m).ToString("N");

            // Alíquota de 18%
            objRelatorioFinal.col18linha01 = totUsuFinal18.ToString("N");
            // The 18 percent column repeats the same steps with its own totals and 0.18.
            objRelatorioFinal.col18linha02 = totFatoGerNaoReal18.ToString("N");
            objRelatorioFinal.col18linha03 = totIsenta18.ToString("N");
            objRelatorioFinal.col18linha04 = totOutroEstado18.ToString("N");
            objRelatorioFinal.col18linha05 = (totUsuFinal18 + totFatoGerNaoReal18 + totIsenta18 + totOutroEstado18).ToString("N");
            decimal linha05Aliq18 = 0;
            decimal.TryParse(objRelatorioFinal.col18linha05, out linha05Aliq18);
            if (objEmpresa.AdotaLei == EnumSimNao.Nao)
            {
                objRelatorioFinal.col18linha06 = totUsuFinal18.ToString("N");
                objRelatorioFinal.col18linha08 = (totUsuFinal18 + totBaseEntDemHip18).ToString("N");
            }
            else
            {
                objRelatorioFinal.col18linha06 = totBaseEfetiva18.ToString("N");
                objRelatorioFinal.col18linha08 = (totBaseEfetiva18 + totBaseEntDemHip18).ToString("N");
            }
            objRelatorioFinal.col18linha07 = totBaseEntDemHip18.ToString("N");
            decimal linha08Aliq18 = 0;
            decimal.TryParse(objRelatorioFinal.col18linha08, out linha08Aliq18);
            decimal linha09Aliq18 = 0;
            decimal linha10Aliq18 = 0;
            if (linha05Aliq18 < linha08Aliq18)
            {
                objRelatorioFinal.col18linha09 = ((totBaseEfetiva18 + totOutroEstado18 - (totUsuFinal18 + totBaseEntDemHip18)) * -1).ToString("N");
                decimal.TryParse(objRelatorioFinal.col18linha09, out linha09Aliq18);
            }
            else
            {
                objRelatorioFinal.col18linha10 = (totUsuFinal18 + totOutroEstado18 - (totBaseEfetiva18 + totBaseEntDemHip18)).ToString("N");
                decimal.TryParse(objRelatorioFinal.col18linha10, out linha10Aliq18);
            }
            objRelatorioFinal.col18linha11 = linha09Aliq18 * 0.18m == 0 ? "" : (linha09Aliq18 * 0.18m).ToString("N");
            objRelatorioFinal.col18linha12 = linha10Aliq18 * 0.18m == 0 ? "" : (linha10Aliq18 * 0.18m).ToString("N");

            // Alíquota de 25%
            objRelatorioFinal.col25linha01 = totUsuFinal25.ToString("N");
            // The 25 percent column repeats the same steps with its own totals and 0.25.
            objRelatorioFinal.col25linha02 = totFatoGerNaoReal25.ToString("N");
            objRelatorioFinal.col25linha03 = totIsenta25.ToString("N");
            objRelatorioFinal.col25linha04 = totOutroEstado25.ToString("N");
            objRelatorioFinal.col25linha05 = (totUsuFinal25 + totFatoGerNaoReal25 + totIsenta25 + totOutroEstado25).ToString("N");
            decimal linha05Aliq25 = 0;
            decimal.TryParse(objRelatorioFinal.col25linha05, out linha05Aliq25);
            if (objEmpresa.AdotaLei == EnumSimNao.Nao)
            {
                objRelatorioFinal.col25linha06 = totUsuFinal25.ToString("N");
                objRelatorioFinal.col25linha08 = (totUsuFinal25 + totBaseEntDemHip25).ToString("N");
            }
            else
            {
                objRelatorioFinal.col25linha06 = totBaseEfetiva25.ToString("N");
                objRelatorioFinal.col25linha08 = (totBaseEfetiva25 + totBaseEntDemHip25).ToString("N");
            }
            objRelatorioFinal.col25linha07 = totBaseEntDemHip25.ToString("N");
            decimal linha08Aliq25 = 0;
            decimal.TryParse(objRelatorioFinal.col25linha08, out linha08Aliq25);
            decimal linha09Aliq25 = 0;
            decimal linha10Aliq25 = 0;
            if (linha05Aliq25 < linha08Aliq25)
            {
                objRelatorioFinal.col25linha09 = ((totBaseEfetiva25 + totOutroEstado25 - (totUsuFinal25 + totBaseEntDemHip25)) * -1).ToString("N");
                decimal.TryParse(objRelatorioFinal.col25linha09, out linha09Aliq25);
            }
            else
            {
                objRelatorioFinal.col25linha10 = (totUsuFinal25 + totOutroEstado25 - (totBaseEfetiva25 + totBaseEntDemHip25)).ToString("N");
                decimal.TryParse(objRelatorioFinal.col25linha10, out linha10Aliq25);
            }
            objRelatorioFinal.col25linha11 = linha09Aliq25 * 0.25m == 0 ? "" : (linha09Aliq25 * 0.25m).ToString("N");
            objRelatorioFinal.col25linha12 = linha10Aliq25 * 0.25m == 0 ? "" : (linha10Aliq25 * 0.25m).ToString("N");

            // Totais
            objRelatorioFinal.colTotaislinha01 = (totUsuFinal12 + totUsuFinal18 + totUsuFinal25).ToString("N");
            // The totals column adds the three rates line by line.
            objRelatorioFinal.colTotaislinha02 = (totFatoGerNaoReal12 + totFatoGerNaoReal18 + totFatoGerNaoReal25).ToString("N");
            objRelatorioFinal.colTotaislinha03 = (totIsenta12 + totIsenta18 + totIsenta25).ToString("N");
            objRelatorioFinal.colTotaislinha04 = (totOutroEstado12 + totOutroEstado18 + totOutroEstado25).ToString("N");
            objRelatorioFinal.colTotaislinha05 = (totUsuFinal12 + totFatoGerNaoReal12 + totIsenta12 + totOutroEstado12
                + (totUsuFinal18 + totFatoGerNaoReal18 + totIsenta18 + totOutroEstado18)
                + (totUsuFinal25 + totFatoGerNaoReal25 + totIsenta25 + totOutroEstado25)).ToString("N");
            if (objEmpresa.AdotaLei == EnumSimNao.Nao)
            {
                objRelatorioFinal.colTotaislinha06 = (totUsuFinal12 + totUsuFinal18 + totUsuFinal25).ToString("N");
                objRelatorioFinal.colTotaislinha08 = (totUsuFinal12 + totBaseEntDemHip12 + (totUsuFinal18 + totBaseEntDemHip18) + (totUsuFinal25 + totBaseEntDemHip25)).ToString("N");
            }
            else
            {
                objRelatorioFinal.colTotaislinha06 = (totBaseEfetiva12 + totBaseEfetiva18 + totBaseEfetiva25).ToString("N");
                objRelatorioFinal.colTotaislinha08 = (totBaseEfetiva12 + totBaseEntDemHip12 + (totBaseEfetiva18 + totBaseEntDemHip18) + (totBaseEfetiva25 + totBaseEntDemHip25)).ToString("N");
            }
            objRelatorioFinal.colTotaislinha07 = (totBaseEntDemHip12 + totBaseEntDemHip18 + totBaseEntDemHip25).ToString("N");
            // linha09 and linha10 add the values parsed back from each rate's text, so they match
            // the cells shown; a rate whose line was not set contributes 0.
            objRelatorioFinal.colTotaislinha09 = (linha09Aliq12 + linha09Aliq18 + linha09Aliq25).ToString("N");
            objRelatorioFinal.colTotaislinha10 = (linha10Aliq12 + linha10Aliq18 + linha10Aliq25).ToString("N");
            // Unlike the per-rate cells, linha11 and linha12 of the totals are formatted even when
            // zero.
            objRelatorioFinal.colTotaislinha11 = (linha09Aliq12 * 0.12m + linha09Aliq18 * 0.18m + linha09Aliq25 * 0.25m).ToString("N");
            objRelatorioFinal.colTotaislinha12 = (linha10Aliq12 * 0.12m + linha10Aliq18 * 0.18m + linha10Aliq25 * 0.25m).ToString("N");
            lstRelatorioPlanilhaProdutoFinal.Add(objRelatorioFinal);

            // Closing balances are written in one batch, and a failure here is passed on. The DAOs
            // are released even when the insert fails.
            try
            {
                // Passes the live list holding every closing balance built in this run.
                CalculoProdutoBll.saldoFinalBll.insertMassa(getListSaldoFinal(0));
            }
            catch (Exception eInsereSaldoFinal)
            {
                throw new Exception(eInsereSaldoFinal.ToString());
            }
            finally
            {
                DestroiTodosDaosEstanciados();
                // Disposed here because DestroiTodosDaosEstanciados leaves it out.
                CalculoProdutoBll.saldoFinalBll.Dispose();
            }
        }
    }
}

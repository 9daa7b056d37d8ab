/*
 * Business layer for SaldoInicial records: it validates and saves single records, bulk-inserts
 * lists, deletes by id or by batch number, and answers whether any balance exists and whether the
 * selected period is the first one with a balance. Validation results go through the shared
 * RetornaInconsistencia state, which Salvar checks before writing. A static flag, refreshed by
 * every constructor, records whether the selected period matches the month of the earliest
 * balance, so ePeriodoInicialSaldoInicial can answer without an instance. Exceptions are rethrown
 * as plain Exceptions carrying the original ToString text.
 */
using ZalvoVio.dao;
using ZalvoVio.abstracts;
using ZalvoVio.model;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace ZalvoVio.bll
{
    public class SaldoInicialBll : AbstractBllCadastroPadrao<model.SaldoInicial>, IDisposable
    {
        private SaldoInicialDao saldoInicialDao;
        /// <summary>
        /// Static, so all instances share it and it holds the result of the most recent
        /// constructor's check. It stays false until the first instance is created.
        /// </summary>
        private static Boolean eHPerio = false;

        public SaldoInicialBll()
        {
            this.saldoInicialDao = new dao.SaldoInicialDao();
            // Every construction queries the dao to refresh the shared flag.
            eHPerio = this.verificarSeEhPeriodoInicial();
        }

        /// <summary>
        /// Checks the fields in order and records only the first failure. After the positive-value
        /// rules comes a cross rule: ValorBaseIcms must be at least ValorBaseOpPropria, so 100
        /// against 120 fails with the "MENOR" message, while 120 against 100 passes. DataSaldo must
        /// be the last day of its month per Util.eUltimoDiaData. Produto must be set, since its
        /// ProdutoId is read; a null Produto raises an exception that is rethrown wrapped.
        /// </summary>
        protected override void ConsistenciaInsert(model.SaldoInicial obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.EmpresaId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "EMPRESA" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (obj.Produto.ProdutoId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_produto";
                }
                else if (obj.QuantidadeProduto <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "QUANTIDADE PRODUTO, inválida!";
                    RetornaInconsistencia.nomeControl = "qtd_produto";
                }
                else if (obj.ValorBaseIcms <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR BASE ICMS, inválida!";
                    RetornaInconsistencia.nomeControl = "vl_Base_icms";
                }
                else if (obj.ValorBaseOpPropria <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR BASE OP PRÓPRIA, inválida!";
                    RetornaInconsistencia.nomeControl = "vl_base_op_propria";
                }
                else if (String.IsNullOrEmpty(obj.NumeroLogCadastro))
                {
                    // Salvar fills NumeroLogCadastro before validating, so on that path this rule
                    // fails only if getLoteImportacao returns null or empty.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº LOG" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "";
                }
                else if (obj.ValorBaseIcms < obj.ValorBaseOpPropria)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR BASE ICMS MENOR QUE VALOR BASE OP. PRÓPRIA!";
                    RetornaInconsistencia.nomeControl = "vl_base_op_propria";
                }
                else if (!(Util.eUltimoDiaData(obj.DataSaldo)))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DATA SALDO INICIAL DEVE SER OBRIGATÓRIAMENTE O ULTIMO DIA DO MÊS";
                    RetornaInconsistencia.nomeControl = "dt_saldo";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Like ConsistenciaInsert, but it first requires a positive SaldoInicialId and has no
        /// NumeroLogCadastro rule, so an existing record can be updated without a batch number.
        /// </summary>
        protected override void ConsistenciaUpdate(model.SaldoInicial obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.SaldoInicialId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                if (obj.EmpresaId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "EMPRESA" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (obj.Produto.ProdutoId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_produto";
                }
                else if (obj.QuantidadeProduto <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "QUANTIDADE PRODUTO, inválida!";
                    RetornaInconsistencia.nomeControl = "qtd_produto";
                }
                else if (obj.ValorBaseIcms <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR BASE ICMS, inválida!";
                    RetornaInconsistencia.nomeControl = "vl_Base_icms";
                }
                else if (obj.ValorBaseOpPropria <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR BASE OP PRÓPRIA, inválida!";
                    RetornaInconsistencia.nomeControl = "vl_base_op_propria";
                }
                else if (obj.ValorBaseIcms < obj.ValorBaseOpPropria)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR BASE ICMS MENOR QUE VALOR BASE OP. PRÓPRIA!";
                    RetornaInconsistencia.nomeControl = "vl_base_op_propria";
                }
                else if (!(Util.eUltimoDiaData(obj.DataSaldo)))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DATA SALDO INICIAL DEVE SER OBRIGATÓRIAMENTE O ULTIMO DIA DO MÊS";
                    RetornaInconsistencia.nomeControl = "dt_saldo";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }

        }

        /// <summary>
        /// Passes the list straight to the dao: no ConsistenciaInsert, batch number or log entry is
        /// applied here.
        /// </summary>
        public void insertMassa(List<SaldoInicial> lstObj)
        {
            try
            {
                this.saldoInicialDao.InsertMassa(lstObj);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// SaldoInicialId 0 means insert: a batch number is assigned, ConsistenciaInsert runs, and
        /// if it passes the row is inserted and a manual log entry is recorded. Any other id runs
        /// ConsistenciaUpdate and updates without logging. Unlike ReducaoZBll.Salvar, there is no
        /// demo-limit check. Failed validation writes nothing and throws nothing.
        /// </summary>
        public override void Salvar(SaldoInicial obj)
        {
            try
            {
                enumTipoImportacao = EnumTipoImportacao.Saldo_Inicial;
                if (obj.SaldoInicialId == 0)
                {
                    obj.NumeroLogCadastro = LogCadastroBll.getLoteImportacao();
                    ConsistenciaInsert(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        this.saldoInicialDao.Insert(obj);
                        this.IncluirLogManual();
                    }
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        this.saldoInicialDao.Update(obj);
                    }
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes directly by id; unlike ReducaoZBll.Excluir, no reference check runs first.
        /// </summary>
        public override void Excluir(int idObj)
        {
            try
            {
                this.saldoInicialDao.Delete(idObj);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns true once the dao deletion completes; a failure throws instead of returning
        /// false.
        /// </summary>
        public Boolean excluir(string nrLogCadastro)
        {
            Boolean retorno = false;
            try
            {
                this.saldoInicialDao.Delete(nrLogCadastro);
                retorno = true;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return retorno;
        }

        public override SaldoInicial GetById(int idObj)
        {
            try
            {
                return saldoInicialDao.GetById(idObj);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public override List<SaldoInicial> Get(SaldoInicial obj)
        {
            try
            {
                return saldoInicialDao.Get(obj);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// With the default argument, any returned SaldoInicial row makes it true. With
        /// verificaNoPeriodo, the filter's DataSaldo is set to the first day of the selected month.
        /// That date is built as a day-first "01/MM/yyyy" string, where the month is GetHashCode of
        /// PeriodoSelecionado.Mes formatted to two digits, and DateTime.Parse reads it with the
        /// current culture.
        /// </summary>
        public bool existeSaldoInicialImportado(Boolean verificaNoPeriodo=false)
        {
            try
            {
                SaldoInicial obj = new SaldoInicial();
                if (verificaNoPeriodo)
                {
                    obj.DataSaldo = DateTime.Parse("01/" + PeriodoSelecionado.Mes.GetHashCode().ToString("00") + "/" + PeriodoSelecionado.Ano);
                }
                if (this.saldoInicialDao.Get(obj).Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Filters by product id and returns the first row the dao gives back, or null when none
        /// matches, so callers must check for null.
        /// </summary>
        public SaldoInicial retornaSaldoInicialExistente(int idProduto)
        {
            try
            {
                SaldoInicial obj = new SaldoInicial();
                obj.Produto.ProdutoId = idProduto;
                List<SaldoInicial> lst = saldoInicialDao.Get(obj);
                if (lst.Count >0)
                {
                    obj = lst[0];
                }
                else
                {
                    obj = null;
                }
                return obj;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Takes the rows the dao returns for a null filter, picks the one with the earliest
        /// DataSaldo, and compares its month and year with the selected period, using GetHashCode
        /// of Mes as the month number. For example, an earliest balance in month 3 gives true only
        /// when the selected period is month 3 of the same year. No rows gives false.
        /// </summary>
        public bool verificarSeEhPeriodoInicial()
        {
            List<SaldoInicial> listaSaldoInic = saldoInicialDao.Get(null).OrderBy(x => x.DataSaldo).ToList();
            if(listaSaldoInic.Count> 0)
            {
                SaldoInicial itemSaldoInic = listaSaldoInic[0];

                // Formatting to two and four digits and parsing back yields the same numbers as
                // DataSaldo.Month and DataSaldo.Year.
                int mesReferencia = int.Parse(itemSaldoInic.DataSaldo.ToString("MM"));
                int anoReferencia = int.Parse(itemSaldoInic.DataSaldo.ToString("yyyy"));
                if (mesReferencia == PeriodoSelecionado.Mes.GetHashCode() && anoReferencia == PeriodoSelecionado.Ano)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns the cached flag without querying. It reflects PeriodoSelecionado as it was when
        /// the last instance was built.
        /// </summary>
        public static Boolean ePeriodoInicialSaldoInicial()
        {
            return eHPerio;
        }

        /// <summary>
        /// Releases the dao created in the constructor.
        /// </summary>
        public void Dispose()
        {
            this.saldoInicialDao.Dispose();
        }
    }
}

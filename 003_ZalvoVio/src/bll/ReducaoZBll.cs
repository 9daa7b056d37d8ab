/*
 * Business layer for ReducaoZ records: it validates and saves single records, bulk-inserts lists,
 * deletes by id or by import batch, and reads by id, by filter or by month and year, leaving
 * storage to ReducaoZDao. Every write first calls RegistroBll.registroDemo, which throws in demo
 * mode once the note limit is reached, so nothing is written after that. Validation results travel
 * through the shared RetornaInconsistencia state: a Consistencia method resets and fills it, and
 * Salvar writes only while retorno is still true. Deletes ask NotaSaidaDao first, so a reduction
 * referenced by an outgoing invoice is not removed. Caught exceptions are rethrown as plain
 * Exceptions whose message is the original's ToString text, which includes its type and stack
 * trace.
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.abstracts;
using ZalvoVio.model;
using ZalvoVio.enumerators;
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;
using System.Linq;


namespace ZalvoVio.bll
{
    public class ReducaoZBll : AbstractBllCadastroPadrao<model.ReducaoZ>, IDisposable
    {
        /// <summary>
        /// Used by every method except Excluir, which builds its own instance; released in Dispose.
        /// </summary>
        private ReducaoZDao reducaoZDao;
        /// <summary>
        /// Demo-mode gate: its registroDemo throws before an insert or update when the limit is
        /// reached.
        /// </summary>
        private RegistroBll registroBll;
        /// <summary>
        /// Used only to ask whether outgoing invoices reference a reduction before it is deleted.
        /// </summary>
        private dao.NotaSaidaDao nfSaidaDao;
        public ReducaoZBll()
        {
            this.reducaoZDao = new dao.ReducaoZDao();
            this.registroBll = new RegistroBll();
            this.nfSaidaDao = new dao.NotaSaidaDao();
        }
        /// <summary>
        /// Checks the required fields in a fixed order and stops at the first one equal to zero,
        /// recording its message and control name in RetornaInconsistencia. For example,
        /// NumeroOrdemInicio 5 with NumeroOrdemFim 0 reports only the "NUMERO ORDEM FIM" failure. A
        /// failed rule does not throw, so callers must read RetornaInconsistencia.retorno
        /// afterwards.
        /// </summary>
        protected override void ConsistenciaInsert(model.ReducaoZ obj)
        {
            // Resets the shared result first, so a failure left by an earlier validation cannot
            // block this one.
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.NumeroOrdemInicio == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERO ORDEM INICIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_ordem_inicio";
                }
                else if (obj.NumeroOrdemFim == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERO ORDEM FIM" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_ordem_fim";
                }
                else if (obj.NumeroContadorReducaoZ == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERICO CONTADOR REDUCAO Z" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_contador_reducao_z";
                }
                else if (obj.ValorTotalizadorDiaInicio == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR TOTALIZADOR DIA INICIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "valor_totalizador_dia_inicio";
                }
                else if (obj.ValorTotalizadorDiaFim == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR TOTALIZADOR DIA FINAL" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "valor_totalizador_dia_fim";
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while reading obj, such as a null obj, is rethrown as a new
                // Exception carrying the original ToString text.
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the same checks as ConsistenciaInsert, but first requires a positive ReducaoZId,
        /// because an update must target an existing row. A zero or negative id is reported before
        /// any field check.
        /// </summary>
        protected override void ConsistenciaUpdate(model.ReducaoZ obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.ReducaoZId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO INTERNO (ID)" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                else if (obj.NumeroOrdemInicio == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERO ORDEM INICIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_ordem_inicio";
                }
                else if (obj.NumeroOrdemFim == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERO ORDEM FIM" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_ordem_fim";
                }
                else if (obj.NumeroContadorReducaoZ == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERICO CONTADOR REDUCAO Z" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_contador_reducao_z";
                }
                else if (obj.ValorTotalizadorDiaInicio == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR TOTALIZADOR DIA INICIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "valor_totalizador_dia_inicio";
                }
                else if (obj.ValorTotalizadorDiaFim == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VALOR TOTALIZADOR DIA FINAL" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "valor_totalizador_dia_fim";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }

        }

        /// <summary>
        /// Bulk path: the list goes straight to the dao without ConsistenciaInsert, so no field
        /// rules run and no batch number or manual log entry is set here. Only the demo limit is
        /// enforced.
        /// </summary>
        public void InsertMassa(List<ReducaoZ> lstObj)
        {
            try
            {
                this.registroBll.registroDemo();
                this.reducaoZDao.InsertMassa(lstObj);
            }
            catch (FbException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// ReducaoZId 0 means a new record: it gets a batch number from
        /// LogCadastroBll.getLoteImportacao before validation, is inserted, and gets a manual log
        /// entry through IncluirLogManual. Any other id is checked with ConsistenciaUpdate and
        /// updated without a log entry. When validation fails, nothing is written and no exception
        /// is raised; the failure stays in RetornaInconsistencia.
        /// </summary>
        public override void Salvar(ReducaoZ obj)
        {
            try
            {
                // Set before anything else, so the inherited import type reads ReducaoZ for the
                // rest of this call.
                enumTipoImportacao = EnumTipoImportacao.ReducaoZ;
                // Throws in demo mode when the limit is reached, so neither the insert nor the
                // update happens.
                this.registroBll.registroDemo();
                if (obj.ReducaoZId == 0)
                {
                    obj.NumeroLogCadastro = LogCadastroBll.getLoteImportacao();
                    ConsistenciaInsert(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        reducaoZDao.Insert(obj);
                        IncluirLogManual();
                    }
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        reducaoZDao.Update(obj);
                    }
                }
            }
            catch (FbException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Refuses with an exception when any outgoing invoice references the id. The refusal
        /// passes through the general catch below, so callers receive it wrapped in that
        /// exception's ToString text.
        /// </summary>
        public override void Excluir(int idObj)
        {
            try
            {
                if (nfSaidaDao.VerificaSeExisteNotaFiscalSaidaPorReducaoZId(idObj))
                {
                    throw new Exception("Essa redução Z, não pode ser excluída, exite relacionamento com Notas Fiscais de Saida!");
                }

                ReducaoZDao reducaoZDao = new dao.ReducaoZDao();
                // The inherited manual-exclusion step gets the id only after the invoice check has
                // passed, and before the row is deleted.
                this.AtualizarExclusaoManual(idObj);
                reducaoZDao.Delete(idObj);
            }
            catch (FbException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes a whole import batch and the closing stock balances for the given month and
        /// year. Returns false without deleting anything when any outgoing invoice references a Z
        /// reduction of the given month and year.
        /// </summary>
        public Boolean excluir(string nrLogCadastro, int mes, int ano)
        {
            // Stays false only on the early return. Any failure during the deletions reaches the
            // caller as an exception, not as a false result.
            bool ret = false;
            try
            {

                // The filter is the mes and ano parameters.
                if (this.reducaoZDao.ObterPorReferencia(mes, ano).Any(z => this.nfSaidaDao.VerificaSeExisteNotaFiscalSaidaPorReducaoZId(z.ReducaoZId)))
                {
                    return false;
                }

                // Reached only when no reduction of the month and year is referenced. Any stops at
                // the first referenced one, making one invoice lookup per reduction until then.
                SaldoFinalBll saldoFinalBll = new SaldoFinalBll();
                // Closing balances for the month and year are deleted before the batch itself.
                saldoFinalBll.excluirTodosRegPorEmpresa(mes, ano);

                // This deletion uses only the batch number. Mes and ano drive only the reference
                // check and the closing-balance deletion, so the batch is not required to belong
                // to that month.
                this.reducaoZDao.Delete(nrLogCadastro);
                ret = true;
            }
            catch (FbException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Returns whatever the dao yields for the id; this layer only rewraps exceptions.
        /// </summary>
        public override ReducaoZ GetById(int idObj)
        {
            try
            {
                return reducaoZDao.GetById(idObj);
            }
            catch (FbException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// The dao does the filtering from the fields of obj.
        /// </summary>
        public override List<ReducaoZ> Get(ReducaoZ obj)
        {
            try
            {
                return reducaoZDao.Get(obj);
            }
            catch (FbException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Returns the reductions of the given month and year, the same list excluir uses for its
        /// reference check.
        /// </summary>
        public List<ReducaoZ> ObterPorReferencia(int mes, int ano)
        {
            try
            {
                return reducaoZDao.ObterPorReferencia(mes, ano);
            }
            catch (FbException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// Releases the three objects created in the constructor.
        /// </summary>
        public void Dispose()
        {
            reducaoZDao.Dispose();
            registroBll.Dispose();
            nfSaidaDao.Dispose();
        }
    }
}

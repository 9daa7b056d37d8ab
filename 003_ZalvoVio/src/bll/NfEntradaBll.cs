/*
 * Validates and saves NotaEntrada records, singly or in batches, through a NotaEntradaDao field.
 * Every write path calls registroBll.registroDemo() first, so an exception there stops the write.
 * Salvar inserts when NfEntradaId is 0 and updates otherwise, running the matching consistency
 * check against the shared RetornaInconsistencia. On insert it stamps a log batch number before
 * writing and records a manual log entry afterwards. Deleting by id updates the exclusion log
 * first, and every caught exception is rethrown as a plain Exception carrying the original's
 * ToString().
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoVio.bll
{
    public class NfEntradaBll : abstracts.AbstractBllCadastroPadrao<NotaEntrada>, IDisposable
    {
        private NotaEntradaDao nfEntradaDao;
        /// <summary>
        /// Used only for its registroDemo call, which runs before each write.
        /// </summary>
        private RegistroBll registroBll;

        public NfEntradaBll()
        {
            registroBll = new RegistroBll();
            nfEntradaDao = new NotaEntradaDao(); 
        }

        protected override void ConsistenciaInsert(NotaEntrada obj)
        {
            RetornaInconsistencia.iniciaVariaveis();

            try
            {
                // The checks form an else-if chain, so only the first failure is reported. ForCli
                // and Itens must be non-null, or the access throws and the catch below rewraps it.
                if (obj.ForCli.ForCliId == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "FORNECEDOR" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cd_for_cli";
                }
                else if (obj.EmpresaId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "EMPRESA" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (obj.Numero <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº NF" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_nota";
                }
                else if (obj.DataEmissao < DateTime.Parse("01/04/2008") || obj.DataEmissao > DateTime.Now.Date)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DATA EMISSÃO INVÁLIDA!";
                    RetornaInconsistencia.nomeControl = "dt_emissao";
                }
                else if (obj.Itens.Count <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NOTA FISCAL NÃO PODE SER SALVA SEM ITENS!";
                    RetornaInconsistencia.nomeControl = "";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        protected override void ConsistenciaUpdate(NotaEntrada obj)
        {
            RetornaInconsistencia.iniciaVariaveis();

            try
            {
                // Same chain as the insert check, with the id tested first. Salvar sends id 0 to
                // the insert path, so only negative ids fail here when called through Salvar.
                if (obj.NfEntradaId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO NF INTERNO (ID)" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                else if (obj.ForCli.ForCliId == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "FORNECEDOR" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cd_for_cli";
                }
                else if (obj.EmpresaId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "EMPRESA" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (obj.Numero <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº NF" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_nota";
                }
                else if (obj.DataEmissao < DateTime.Parse("01/04/2008") || obj.DataEmissao > DateTime.Now.Date)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DATA EMISSÃO INVÁLIDA!";
                    RetornaInconsistencia.nomeControl = "dt_emissao";
                }
                else if (obj.Itens.Count <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NOTA FISCAL NÃO PODE SER SALVA SEM ITENS!";
                    RetornaInconsistencia.nomeControl = "";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public void insertMassa(List<NotaEntrada> lstObj)
        {
            try
            {
                registroBll.registroDemo();
                // FindAll keeps only notes marked Incluindo and ignores the rest. An empty result
                // is still passed to the DAO.
                nfEntradaDao.InsertMassa(lstObj.FindAll(x => x.Update == EnumUpdate.Incluindo));
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public void updateMassa(List<NotaEntrada> lstObj)
        {
            try
            {
                registroBll.registroDemo();
                // Uses a new local NotaEntradaDao instead of the field, and passes it only notes
                // marked Alterando.
                NotaEntradaDao nEDao = new NotaEntradaDao();
                nEDao.UpdateMassa(lstObj.FindAll(x => x.Update == EnumUpdate.Alterando));
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public override void Salvar(NotaEntrada obj)
        {
            try
            {
                // Sets the inherited import type before anything is written. IncluirLogManual runs
                // later in this same call.
                enumTipoImportacao = EnumTipoImportacao.NF_Entrada;
                registroBll.registroDemo();
                if (obj.NfEntradaId == 0)
                {
                    ConsistenciaInsert(obj);
                    if (RetornaInconsistencia.retorno == true)
                    {
                        // The batch number is put on the note before Insert so it is written with
                        // it. IncluirLogManual runs only after Insert returns, so a failed insert
                        // throws before any manual log entry is added.
                        obj.NumeroLogCadastro = LogCadastroBll.getLoteImportacao();
                        nfEntradaDao.Insert(obj);
                        IncluirLogManual();
                    }
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno == true)
                    {
                        nfEntradaDao.Update(obj);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public override void Excluir(int idObj)
        {
            try
            {
                // The exclusion log is updated before the delete. If Delete then throws, that
                // update has already run.
                this.AtualizarExclusaoManual(idObj);
                nfEntradaDao.Delete(idObj);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Deletes by log batch number. Returns true when Delete completes; any failure is thrown,
        /// so false is never returned.
        /// </summary>
        public bool excluir(string nrLogCadastro)
        {
            bool retorno = false;
            try
            {
                nfEntradaDao.Delete(nrLogCadastro);
                retorno = true;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return retorno;
        }

        public override NotaEntrada GetById(int idObj)
        {
            try
            {
                return nfEntradaDao.GetById(idObj);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public override List<NotaEntrada> Get(NotaEntrada obj)
        {
            try
            {
                return nfEntradaDao.Get(obj);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public bool existeRegistroNfEntrada()
        {
            try
            {
                if (nfEntradaDao.Get(new NotaEntrada { filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Todos }).FirstOrDefault() != null)
                {
                    return true;
                }
                return false;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public void Dispose()
        {
            nfEntradaDao.Dispose();
        }
    }
}

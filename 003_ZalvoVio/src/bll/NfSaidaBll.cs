/*
 * Saves NotaSaida records, singly or in batches, through a NotaSaidaDao field, following the same
 * flow as the incoming-note class. registroBll.registroDemo() runs before each write. Salvar
 * inserts when NotaSaidaId is 0 and updates otherwise, and deleting by id updates the exclusion
 * log first. Caught exceptions are rethrown as a plain Exception carrying the original's
 * ToString().
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalvoVio.bll
{
    public class NfSaidaBll : abstracts.AbstractBllCadastroPadrao<NotaSaida>, IDisposable
    {
        private NotaSaidaDao nfSaidaDao;
        private RegistroBll registroBll;
        

        public NfSaidaBll()
        {
            nfSaidaDao = new NotaSaidaDao();
            registroBll = new RegistroBll();
        }

        /// <summary>
        /// Only resets the shared RetornaInconsistencia and checks no field. Whether Salvar writes
        /// therefore depends entirely on the retorno value that iniciaVariaveis leaves.
        /// </summary>
        protected override void ConsistenciaInsert(NotaSaida obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
        }

        protected override void ConsistenciaUpdate(NotaSaida obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
        }

        public void insertMassa(List<NotaSaida> lstObj)
        {
            try
            {
                registroBll.registroDemo();
                // Only notes marked Incluindo reach the DAO; updateMassa below likewise passes
                // only notes marked Alterando.
                nfSaidaDao.InsertMassa(lstObj.FindAll(x => x.Update == EnumUpdate.Incluindo));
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

        public void updateMassa(List<NotaSaida> lstObj)
        {
            try
            {
                registroBll.registroDemo();
                nfSaidaDao.UpdateMassa(lstObj.FindAll(x => x.Update == EnumUpdate.Alterando));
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

        public override void Salvar(NotaSaida obj)
        {
            try
            {
                enumTipoImportacao = EnumTipoImportacao.NF_Saida;
                registroBll.registroDemo();
                if (obj.NotaSaidaId == 0)
                {
                    ConsistenciaInsert(obj);
                    if (RetornaInconsistencia.retorno == true)
                    {
                        // The batch number is set before Insert and the manual log is added after
                        // it. A failing insert throws before IncluirLogManual runs.
                        obj.NumeroLogCadastro = LogCadastroBll.getLoteImportacao();
                        nfSaidaDao.Insert(obj);
                        IncluirLogManual();
                    }
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno == true)
                    {
                        nfSaidaDao.Update(obj);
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
                // The exclusion log is updated before the delete. If Delete throws, that update
                // has already happened.
                this.AtualizarExclusaoManual(idObj);
                nfSaidaDao.Delete(idObj);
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
        /// Deletes by log batch number. Returns true or throws, so false is never returned.
        /// </summary>
        public bool excluir(string nrLogCadastro)
        {
            bool retorno = false;
            try
            {
                nfSaidaDao.Delete(nrLogCadastro);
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

        public override NotaSaida GetById(int idObj)
        {
            try
            {
                return nfSaidaDao.GetById(idObj);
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

        public override List<NotaSaida> Get(NotaSaida obj)
        {
            try
            {
                return nfSaidaDao.Get(obj);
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

        public bool existeRegistroNfSaida()
        {
            try
            {
                // Get(null) loads the unfiltered result, which is counted only to test whether any
                // row exists.
                if (nfSaidaDao.Get(null).Count > 0)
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

        public Boolean VerificaSeExisteNotaFiscalSaidaPorReducaoZId(int reducaoZId)
        {
            // Calls the DAO directly with no catch, so its exceptions reach the caller unchanged
            // instead of being rewrapped.
            return nfSaidaDao.VerificaSeExisteNotaFiscalSaidaPorReducaoZId(reducaoZId);
        }

        public void Dispose()
        {
            nfSaidaDao.Dispose();
        }
    }
}

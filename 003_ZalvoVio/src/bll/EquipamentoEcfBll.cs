/*
 * Validates and stores fiscal printer (ECF equipment) records for the generic registration base
 * class, reporting validation failures through the static RetornaInconsistencia fields rather than
 * by throwing. Salvar treats an id of 0 as an insert and any other id as an update, runs the
 * matching consistency check, and writes only if RetornaInconsistencia.retorno is still true
 * afterwards. Bulk insert and saves first call registroBll.registroDemo(). Every public method
 * catches any exception and rethrows a plain Exception whose message is the original exception's
 * full text.
 */
using ZalvoVio.abstracts;
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;
using ClProtecaoZenroren;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;

namespace ZalvoVio.bll
{
    public class EquipamentoEcfBll: AbstractBllCadastroPadrao<EquipamentoEcf>
    {
        /// <summary>
        /// Used by the bulk insert, delete and query methods; Salvar builds its own local
        /// EquipamentoEcfDao instead.
        /// </summary>
        private EquipamentoEcfDao equipamentoEcfDao;
        private RegistroBll registroBll;

        public EquipamentoEcfBll()
        {
            equipamentoEcfDao = new EquipamentoEcfDao();
            registroBll = new RegistroBll();
        }

        /// <summary>
        /// Checks run in a fixed else-if order, so only the first missing field is reported and its
        /// column name goes into nomeControl for the caller to focus.
        /// </summary>
        protected override void ConsistenciaInsert(EquipamentoEcf obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                // Only exactly 0 is rejected here and for NumeroPdv; a negative id or PDV number
                // passes.
                if (obj.EmpresaId ==0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO DA EMPRESA INTERNO ID" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (String.IsNullOrEmpty(obj.NumeroFabricacao))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERO FABRICACAO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_fabricacao";
                }
                else if (obj.NumeroPdv==0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERICO PDV" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_pdv";
                }
                else if (String.IsNullOrEmpty(obj.Descricao))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DESCRICAO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "descricao";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Same field rules as the insert check, plus a leading id check, since an update needs an
        /// existing row.
        /// </summary>
        protected override void ConsistenciaUpdate(EquipamentoEcf obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                // Salvar only reaches this check with a non-zero id, so in practice this catches
                // negative ids.
                if (obj.EquipamentoEcfId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO INTERNO (ID)" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                else if (obj.EmpresaId == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO DA EMPRESA INTERNO ID" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (string.IsNullOrEmpty(obj.NumeroFabricacao))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERO FABRICACAO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_fabricacao";
                }
                else if (obj.NumeroPdv == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NUMERICO PDV" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "numero_pdv";
                }
                else if (String.IsNullOrEmpty(obj.Descricao))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DESCRICAO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "descricao";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        
        public void InsertMassa(List<EquipamentoEcf> lstObj)
        {
            try
            {
                // Runs before the DAO call, so if it throws nothing is inserted.
                registroBll.registroDemo();
                equipamentoEcfDao.InsertMassa(lstObj);
            }
            catch (FbException e)
            {
                // The rethrow keeps the original type, message and stack trace only as text;
                // callers cannot catch FbException by type.
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }        

        public override void Salvar(EquipamentoEcf obj)
        {
            try
            {
                // Runs before validation; a failure here skips both the check and the write.
                registroBll.registroDemo();
                EquipamentoEcfDao dao = new EquipamentoEcfDao();
                // Zero means a new record. For example, id 0 runs ConsistenciaInsert and then
                // Insert, while id 7 runs ConsistenciaUpdate and then Update.
                if (obj.EquipamentoEcfId == 0)
                {
                    ConsistenciaInsert(obj);
                    // Relies on iniciaVariaveis leaving retorno true when no check fails;
                    // otherwise nothing is ever written.
                    if (RetornaInconsistencia.retorno)
                    {
                        dao.Insert(obj);
                        // A manual log entry is written only for inserts, never for updates.
                        IncluirLogManual();
                    }
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        dao.Update(obj);
                    }
                }
            }
            catch (FbException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// No validation or registroDemo call before deleting; the id goes straight to the DAO.
        /// </summary>
        public override void Excluir(int idObj)
        {
            try
            {
                equipamentoEcfDao.Delete(idObj);
            }
            catch (FbException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        
        public override EquipamentoEcf GetById(int idObj)
        {
            try
            {
                return equipamentoEcfDao.GetById(idObj);
            }
            catch (FbException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        
        public override List<EquipamentoEcf> Get(EquipamentoEcf obj)
        {
            try
            {
                return equipamentoEcfDao.Get(obj);
            }
            catch (FbException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
    }
}

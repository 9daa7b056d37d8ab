/*
 * Validates and saves Municipio records through a MunicipioDao that lives as long as this object.
 * Salvar uses the id to choose between insert and update and runs the matching consistency check.
 * It writes only when the shared RetornaInconsistencia.retorno is true after that check; otherwise
 * the message and control name stay in RetornaInconsistencia for the caller to read. Every data
 * call rethrows any exception as a plain Exception whose message is the original's ToString().
 * Call Dispose when finished so the DAO is released.
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;
using System;
using System.Collections.Generic;

namespace ZalvoVio.bll
{
    public class MunicipioBll : abstracts.AbstractBllCadastroPadrao<Municipio>, IDisposable
    {
        /// <summary>
        /// Created in the constructor and released by Dispose. Every data method in this class goes
        /// through it.
        /// </summary>
        private MunicipioDao municipioDao;

        public MunicipioBll()
        {
            municipioDao = new MunicipioDao();
        }

        /// <summary>
        /// The insert check looks only at the name. The Uf is not checked on this path.
        /// </summary>
        protected override void ConsistenciaInsert(Municipio obj)
        {
            RetornaInconsistencia.iniciaVariaveis(); 

            try
            {
                if (String.IsNullOrEmpty(obj.NomeMunicipio))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NOME MUNICIPIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nm_municipio";
                }
            }
            catch (Exception e)
            {
                // Rewrapping drops the original exception type. Callers get a plain Exception that
                // carries the original's full text, stack trace included.
                throw new Exception(e.ToString());
            }
        }

        protected override void ConsistenciaUpdate(Municipio obj)
        {
            RetornaInconsistencia.iniciaVariaveis();

            // This if and the name check below are independent. If both the id and the name fail,
            // the name message overwrites the id message and is the one reported.
            if (obj.MunicipioId <= 0)
            {
                RetornaInconsistencia.retorno = false;
                RetornaInconsistencia.mensagem = "CÓDIGO" + Util.msnConsistenciaCampoBranco;
                RetornaInconsistencia.nomeControl = "id";
            }

            if (String.IsNullOrEmpty(obj.NomeMunicipio))
            {
                RetornaInconsistencia.retorno = false;
                RetornaInconsistencia.mensagem = "NOME MUNICIPIO" + Util.msnConsistenciaCampoBranco;
                RetornaInconsistencia.nomeControl = "nm_municipio";
            }
            else if (obj.Uf.UfId <= 0)
            {
                RetornaInconsistencia.retorno = false;
                RetornaInconsistencia.mensagem = "UF" + Util.msnConsistenciaCampoBranco;
                RetornaInconsistencia.nomeControl = "uf";
            }
        }
        
        public override void Salvar(Municipio obj)
        {
            try
            {
                // An id of 0 means a new record. Any other value, negative ones included, takes
                // the update path, where ConsistenciaUpdate rejects ids <= 0. For example, id -1
                // sets retorno false and nothing is written.
                if(obj.MunicipioId == 0)
                {
                    ConsistenciaInsert(obj);
                    if(RetornaInconsistencia.retorno == true)
                    {
                        municipioDao.Insert(obj);
                    }
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if(RetornaInconsistencia.retorno == true)
                    {
                        municipioDao.Update(obj);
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
                municipioDao.Delete(idObj);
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

        public override Municipio GetById(int idObj)
        {
            try
            {
                return municipioDao.GetById(idObj);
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

        public override List<Municipio> Get(Municipio obj)
        {
            try
            {
                return municipioDao.Get(obj);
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
            municipioDao.Dispose();
        }
    }
}

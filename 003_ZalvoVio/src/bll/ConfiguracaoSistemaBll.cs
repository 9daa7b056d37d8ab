/*
 * Reads and updates system configuration records through ConfiguracaoSistemaDao. Before an update
 * it validates the record and consults ForCliDao, and if any client or supplier records exist it
 * refuses the change. Validation reports failures by throwing rather than by returning false.
 * Every public method rewraps exceptions into a plain Exception containing the original's ToString
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;

namespace ZalvoVio.bll
{
    public class ConfiguracaoSistemaBll : IDisposable
    {
        ConfiguracaoSistemaDao configuracaoDao;
        ForCliDao forCliDao;
        public ConfiguracaoSistemaBll()
        {
            configuracaoDao = new ConfiguracaoSistemaDao();
            forCliDao = new ForCliDao();
        }
        /// <summary>
        /// The method either throws or returns true, so its bool result never blocks the update on
        /// its own.
        /// </summary>
        public bool consistenciaUpdate(ConfiguracaoSistema obj)
        {
            bool ret = true;
            if (obj.ConfiguracaoSistemaId <= 0)
            {
                throw new Exception("Codigo da configuração em branco");    
            } 
            else if (obj.StatusConfiguracao <=0)
            {
                throw new Exception("Status da configuração em branco");
            }
            else if(forCliDao.Get(null)!= null){
                throw new Exception("Já existe Clientes/Fornecedores cadastrados, para poder ser alterado, vc devera excluir todos cliente Fornecedores!");
            }
            return ret;
        }
        /// <summary>
        /// Validation exceptions are caught by the generic handler below as well, so their message
        /// reaches callers embedded in the wrapped ToString text.
        /// </summary>
        public void update(ConfiguracaoSistema obj)
        {
            try
            {
                if (consistenciaUpdate(obj))
                {
                    configuracaoDao.Update(obj);
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public ConfiguracaoSistema getObjeto(int idObj)
        {
            try
            {
                return configuracaoDao.GetById(idObj);
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        public List<ConfiguracaoSistema> getListObjeto()
        {
            try
            {
                return configuracaoDao.Get();
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Releases only configuracaoDao, and does nothing with forCliDao.
        /// </summary>
        public void Dispose()
        {
            configuracaoDao.Dispose();
        }
    }
}

/*
 * Passes updates and a single-object read of VersaoBD to a VersaoBDDao created in the constructor.
 * Any failure comes back as a plain Exception holding the original exception's full text, and
 * Dispose releases the DAO, so an instance fits a using block.
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;
using System;
using System.Data.SqlClient;

namespace ZalvoVio.bll
{
    //Classe de VersaoBDBll para acesso ao banco de versão do banco de dados
    public class VersaoBDBll: IDisposable
    {
        private VersaoBDDao versaoBDDao;

        public VersaoBDBll()
        {
            versaoBDDao = new VersaoBDDao();
        }
        
        
        public void update(VersaoBD obj)
        {
            try
            {
                versaoBDDao.Update(obj);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public VersaoBD getObjeto()
        {
            try
            {
                return versaoBDDao.getObjeto();
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        
        /// <summary>
        /// With no base class, this is the only place the DAO is released, so it belongs after the
        /// last update or getObjeto call.
        /// </summary>
        public void Dispose()
        {
            versaoBDDao.Dispose();
        }
    }
}

/*
 * Wraps a VersaoAppDao created in the constructor and passes through an update and a single-object
 * read of VersaoApp. Any DAO failure is rethrown as a plain Exception holding the original
 * exception's full text. The class exposes no Dispose, so the DAO lives as long as the instance.
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;
using System;
using System.Data.SqlClient;

namespace ZalvoVio.bll
{
    //Classe de VersaoAppBll para acesso ao banco de versão app
    public class VersaoAppBll
    {
        private VersaoAppDao versaoAppDao;

        public VersaoAppBll()
        {
            versaoAppDao = new VersaoAppDao();
        }
        
        
        public void update(VersaoApp obj)
        {
            try
            {
                versaoAppDao.Update(obj);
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
        /// Takes no filter and returns whatever single VersaoApp the DAO's getObjeto yields.
        /// </summary>
        public VersaoApp getObjeto()
        {
            try
            {
                return versaoAppDao.getObjeto();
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
        
    }
}

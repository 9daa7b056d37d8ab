/*
 * Gives read-only access to Uf records. Lookups by id, by a filter object or by sigla go to a
 * UfDao created in the constructor, while the insert, update, save and delete entry points all
 * throw NotSupportedException. DAO failures are rethrown as a plain Exception carrying the
 * original exception's full text.
 */
using ZalvoVio.abstracts;
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ZalvoVio.bll
{
    public class UfBll : AbstractBllCadastroPadrao<Uf>, IDisposable
    {
        private UfDao ufDao;

        public UfBll()
        {
            ufDao = new UfDao();
        }

        protected override void ConsistenciaInsert(Uf obj)
        {
            throw new NotSupportedException();
        }

        protected override void ConsistenciaUpdate(Uf obj)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saving is refused outright, so no Uf can be written through this class.
        /// </summary>
        public override void Salvar(Uf obj)
        {
            throw new NotSupportedException();
        }

        public override void Excluir(int idObj)
        {
            throw new NotSupportedException();
        }

        public override Uf GetById(int idObj)
        {
            try
            {
                return ufDao.GetById(idObj);
            }
            catch (SqlException ex)
            {
                // The original exception type is lost here, and callers can only inspect the
                // message, which holds the whole ToString of the SqlException including its stack
                // trace.
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public override List<Uf> Get(Uf obj)
        {
            try
            {
                return ufDao.Get(obj);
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
        /// Returns the first Uf found for the sigla, or null. A null or empty sigla returns null
        /// without querying the DAO.
        /// </summary>
        public Uf getObjeto(string sigla)
        {
            try
            {
                if (!string.IsNullOrEmpty(sigla))
                {
                    Uf obj = new Uf();
                    obj.Sigla = sigla;
                    List<Uf> list = ufDao.Get(obj);
                    if(list.Count > 0)
                    {
                        return list[0];
                    }
                    return null;
                }
                return null;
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
        /// Declared with new, hiding any base Dispose; because the class lists IDisposable itself,
        /// a using block reaches this method and releases the UfDao.
        /// </summary>
        public new void Dispose()
        {
            ufDao.Dispose();
        }

    }
}

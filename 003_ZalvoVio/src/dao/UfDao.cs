/*
 * Reads UF records (id, name and sigla) from the Firebird table uf and does not support writes:
 * the insert, update and delete members all throw NotSupportedException. Each query builds its SQL
 * as select text plus an optional filter plus the order-by text. It opens a fresh Cat17Context,
 * runs the SQL through ExecutarComandoComRetorno, maps the reader rows with TransfomarEmLista, and
 * disposes the context in a finally block. Get turns the non-empty fields of an example object
 * into where/and conditions.
 */
using ZalvoVio.abstracts;
using ZalvoVio.model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoVio.dao
{
    public class UfDao : AbstractDaoCadastroPadrao<Uf>, IDisposable
    {
        Cat17Context _db;

        public override string getSqlSelect()
        {
            return @"select u.id, u.nm_uf, u.sigla from uf u";
        }

        public override string getSqlOrderBy()
        {
            return " order by u.sigla";
        }

        public override Uf GetById(int idObj)
        {
            // The int id is formatted straight into the SQL, so an id of 5 gives " where u.id =
            // 5".
            string filtro = string.Format(" where u.id = {0}", idObj);
            _db = new Cat17Context();
            try
            {
                // The reader is drained into a list before the finally block disposes the context.
                // FirstOrDefault returns null when no row has that id.
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + filtro + getSqlOrderBy())).FirstOrDefault();
            }
            finally
            {
                _db.Dispose();
            }
        }

        public override List<Uf> Get(Uf obj)
        {
            string filtro = string.Empty;

            // A null example adds no filter, so every UF comes back ordered by sigla.
            if (obj != null)
            {
                if (obj.UfId > 0)
                {
                    // The first condition added opens with " where" and later ones with " and",
                    // chosen by whether filtro is still empty.
                    filtro += string.Format(filtro == "" ? " where u.id = {0}" : " and u.id = {0}", obj.UfId);
                }
                if (!string.IsNullOrEmpty(obj.NomeUf))
                {
                    // Single quotes are doubled, so a name such as D'Oeste becomes D''Oeste inside
                    // the literal. The surrounding % signs match the text anywhere in nm_uf.
                    filtro += string.Format(filtro == "" ? " where u.nm_uf like '%{0}%'" : " and u.nm_uf like '%{0}%'", obj.NomeUf.Replace("'", "''"));
                }
                if (!string.IsNullOrEmpty(obj.Sigla))
                {
                    // Sigla uses like without added wildcards, so it matches exactly unless the
                    // caller puts % or _ in the value.
                    filtro += string.Format(filtro == "" ? " where u.sigla like '{0}'" : " and u.sigla like '{0}'", obj.Sigla.Replace("'", "''"));
                }
            }

            _db = new Cat17Context();
            try
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + filtro + getSqlOrderBy()));
            }
            finally
            {
                _db.Dispose();
            }
        }

        /// <summary>
        /// Builds one Uf per row by column name, converting id with Convert.ToInt32 and the text
        /// columns with ToString.
        /// </summary>
        private List<Uf> TransfomarEmLista(FbDataReader dr)
        {
            List<Uf> retorno = new List<Uf>();
            while (dr.Read())
            {
                Uf obj = new Uf();
                obj.UfId = Convert.ToInt32(dr["id"]);
                obj.NomeUf = dr["nm_uf"].ToString();
                obj.Sigla = dr["sigla"].ToString();

                retorno.Add(obj);
            }
            return retorno;
        }

        public override string getSqlInsert()
        {
            throw new NotSupportedException();
        }

        public override string getSqlUpdate()
        {
            throw new NotSupportedException();
        }

        public override string getSqlDelete()
        {
            throw new NotSupportedException();
        }

        public override void Insert(Uf obj)
        {
            throw new NotSupportedException();
        }

        public override void Update(Uf obj)
        {
            throw new NotSupportedException();
        }

        public override void Delete(int idObj)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Disposes the context left in _db by the most recent query.
        /// </summary>
        public void Dispose()
        {
            _db.Dispose();
        }
    }
}

/*
 * Stores and queries municipalities in a Firebird database, each one linked to a state row in the
 * uf table. The base AbstractDaoCadastroPadrao<Municipio> takes its SQL texts and its insert,
 * update, delete and query operations from these overrides. Writes use parameterized FbCommand
 * objects. Reads concatenate getSqlSelect, an optional where clause and getSqlOrderBy, then map
 * the rows with TransfomarEmLista. Each call opens its own Cat17Context in a using block and keeps
 * it in _db.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;
using ZalvoVio.abstracts;

namespace ZalvoVio.dao
{
    public class MunicipioDao : AbstractDaoCadastroPadrao<Municipio>, IDisposable
    {

        /// <summary>
        /// Holds the context of the most recent call; Dispose acts on that one.
        /// </summary>
        private Cat17Context _db;

        public override string getSqlInsert() {
            return "insert into municipio (nm_municipio, id_uf, dt_cadastro ) values (@nm_municipio, @id_uf, @dt_cadastro)";
        }

        public override string getSqlUpdate()
        {
            return "update municipio set nm_municipio = @nm_municipio, id_uf = @id_uf where id = @id ";
        }

        public override string getSqlDelete()
        {
            // Removes the row outright by its id.
            return "delete from municipio where id = @id "; 
        }

        public override string getSqlSelect() {
            // Because of the inner join on uf, a municipality whose id_uf has no uf row never
            // shows up in GetById or Get. The uf id is aliased id_uf so that it does not clash
            // with m.id when the reader is mapped.
            return "select m.id, m.nm_municipio, m.dt_cadastro, u.id as id_uf, u.nm_uf, u.sigla from municipio m inner join uf u on (u.id = m.id_uf) ";
        }

        public override string getSqlOrderBy()
        {
            return " order by m.nm_municipio";
        }

        public override void Insert(Municipio obj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlInsert();
            
            cmd.Parameters.AddWithValue("@nm_municipio", obj.NomeMunicipio);
            cmd.Parameters.AddWithValue("@id_uf", obj.Uf.UfId);
            // dt_cadastro is written only here; the update SQL never changes it.
            cmd.Parameters.AddWithValue("@dt_cadastro", obj.DataCadastro);
            
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override void Update(Municipio obj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlUpdate();

            cmd.Parameters.AddWithValue("@nm_municipio", obj.NomeMunicipio);
            cmd.Parameters.AddWithValue("@id_uf", obj.Uf.UfId);
            cmd.Parameters.AddWithValue("@dt_cadastro", obj.DataCadastro);
            cmd.Parameters.AddWithValue("@id", obj.MunicipioId);

            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override void Delete(int idObj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlDelete();
            cmd.Parameters.AddWithValue("@id", idObj);

            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override Municipio GetById(int idObj)
        {
            // FirstOrDefault returns null when no row has that id.
            string sql = string.Format(" where m.id = {0}", idObj);
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + sql + getSqlOrderBy())).FirstOrDefault();
            }
        }

        /// <summary>
        /// Filters are chained as in the other queries: the first one opens with where and the rest
        /// with and. If obj is null or no filter is set, every municipality is returned, ordered by
        /// name.
        /// </summary>
        public override List<Municipio> Get(Municipio obj)
        {
            string criterioPesquisa = string.Empty;
            if (obj != null) {
                if (obj.MunicipioId > 0)
                {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where m.id = {0}" : " and m.id = {0}", obj.MunicipioId);
                }

                if (!string.IsNullOrEmpty(obj.NomeMunicipio))
                {
                    // Matches names that contain the text anywhere, so entering Sao finds every
                    // name with that substring. Quotes are doubled so the text stays inside the
                    // literal.
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where m.nm_municipio like '%{0}%'" : " and m.nm_municipio like '%{0}%'", obj.NomeMunicipio.Replace("'", "''"));
                }

                // obj.Uf is read here, so obj must carry a non-null Uf.
                if (obj.Uf.UfId > 0) {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where u.id = {0}" : " and u.id = {0}", obj.Uf.UfId);
                }
               
            }
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + criterioPesquisa + getSqlOrderBy()));
            }
        }

        /// <summary>
        /// Maps each row to a new Municipio and fills in the Uf object that Municipio must already
        /// hold.
        /// </summary>
        private List<Municipio> TransfomarEmLista(FbDataReader dr)
        {
            List<Municipio> lista = new List<Municipio>();
            while (dr.Read())
            {
                Municipio _obj = null;
                _obj = new Municipio();
                _obj.MunicipioId = Convert.ToInt32(dr["id"]);
                _obj.DataCadastro = Convert.ToDateTime(dr["dt_cadastro"]);
                _obj.NomeMunicipio = dr["nm_municipio"].ToString();
                _obj.Uf.UfId = Convert.ToInt32(dr["id_uf"]);
                _obj.Uf.NomeUf = dr["nm_uf"].ToString();
                _obj.Uf.Sigla = dr["sigla"].ToString();
                lista.Add(_obj);
            }
            return lista;
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}

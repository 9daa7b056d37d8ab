/*
 * Reads configuracao rows and updates only their st_configuracao value; this class has no insert
 * or delete. Each call opens its own Cat17Context, runs the query, and has TransfomarEmLista build
 * ConfiguracaoSistema objects before the context is disposed.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Linq;
using ZalvoVio.model;

namespace ZalvoVio.dao
{
    /// <summary>
    /// Classe responsavel para manipular dados no banco de dados
    /// </summary>
    public class ConfiguracaoSistemaDao: IDisposable
    {
        private Cat17Context _db;

        public string getSqlUpdate()
        {
            return "update configuracao set st_configuracao = @st_configuracao where id = @id ";
        }

        public string getSqlSelect()
        {
            return "select c.id, c.nm_configuracao, c.st_configuracao from configuracao c ";
        }

        public void Update(ConfiguracaoSistema obj)
        {
            var cmd = new FbCommand();
            cmd.CommandText = getSqlUpdate();
            // Only the status is written; nm_configuracao cannot be changed through this class.
            cmd.Parameters.AddWithValue("@st_configuracao", obj.StatusConfiguracao);
            cmd.Parameters.AddWithValue("@id", obj.ConfiguracaoSistemaId);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public ConfiguracaoSistema GetById(int idObj)
        {
            string sqlFilter = string.Format(" where c.id = {0}", idObj);

            // The id is formatted straight into the where clause, and null is returned when no row
            // has it.
            using (_db = new Cat17Context())
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + sqlFilter)).FirstOrDefault();
        }

        public List<ConfiguracaoSistema> Get()
        {
            // No order by is appended, so rows come back in whatever order the database returns
            // them.
            using (_db = new Cat17Context())
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect()));
        }

        private List<ConfiguracaoSistema> TransfomarEmLista(FbDataReader dr)
        {
            var lst = new List<ConfiguracaoSistema>();

            while (dr.Read())
            {
                var obj = new ConfiguracaoSistema();
                obj.ConfiguracaoSistemaId = Convert.ToInt32(dr["id"]);
                obj.DescricaoConfiguracao = dr["nm_configuracao"].ToString();
                // st_configuracao must convert to a 16-bit integer; a null column makes
                // Convert.ToInt16 throw.
                obj.StatusConfiguracao = Convert.ToInt16(dr["st_configuracao"]);
                lst.Add(obj);
            }
            return lst;
        }

        public void Dispose()
        {
            _db.Dispose();
        }

    }
}

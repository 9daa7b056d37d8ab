/*
 * Reads and writes reducao_z rows on Firebird for ReducaoZ objects. Every operation opens its own
 * Cat17Context in a using block and stores it in _db, so no connection lives between calls.
 * Inserts go through InsertMassa, which builds literal insert statements and runs them in batches
 * of up to 800. Updates and deletes use parameterized commands. Reads append a where clause to
 * getSqlSelect and map the rows through TransfomarEmLista.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;

namespace ZalvoVio.dao
{
    public class ReducaoZDao : abstracts.AbstractDaoCadastroPadrao<ReducaoZ>, IDisposable
    {
        /// <summary>
        /// Reassigned by every operation to the context it opens, so after a call it refers to a
        /// context its using block has already disposed.
        /// </summary>
        private Cat17Context _db;

        #region SQL's

        public override string getSqlInsert()
        {
            // Returns empty text; inserts in this class build their own statements in InsertMassa.
            return "";
        }

        public override string getSqlUpdate()
        {
            // Sets every column except nr_log_cadastro, so Update leaves the log number written at
            // insert unchanged.
            return "update reducao_z set " +
                        "id_equipamento_ecf = @id_equipamento_ecf, " +
                        "data_emissao = @data_emissao, " +
                        "numero_ordem_inicio = @numero_ordem_inicio, " +
                        "numero_ordem_fim = @numero_ordem_fim, " +
                        "numero_contador_reducao_z = @numero_contador_reducao_z, " +
                        "valor_totalizador_dia_inicio = @valor_totalizador_dia_inicio, " +
                        "valor_totalizador_dia_fim = @valor_totalizador_dia_fim " +
                   "where id = @id ";
        }

        public override string getSqlDelete()
        {
            return "delete from reducao_z where id = @id ";
        }

        public override string getSqlSelect()
        {
            return "select  " +
	                        "rz.id, " +
                            "rz.id_equipamento_ecf, " +
	                        "rz.data_emissao, " +
	                        "rz.numero_ordem_inicio, " +
	                        "rz.numero_ordem_fim, " +
	                        "rz.numero_contador_reducao_z, " +
	                        "rz.valor_totalizador_dia_inicio, " +
	                        "rz.valor_totalizador_dia_fim, " +
	                        "rz.nr_log_cadastro " +
                   "from reducao_z rz ";
        }

        public override string getSqlOrderBy()
        {
            // A single space, so queries carry no order by and row order is left to the database.
            return " ";
        }

        public void InsertMassa(List<ReducaoZ> lstObj)
        {
            int cont = 0;

            FbCommand comando = new FbCommand();
            StringBuilder sqlComandoLote = new StringBuilder();
            // Values are formatted into the text rather than bound. Dates use the dd.MM.yyyy
            // literal, and decimals have commas turned into dots so a comma-culture 1234,56
            // becomes 1234.56. The log number, or empty text when null, has its quotes doubled.
            // Each statement ends in a semicolon so many can be sent as one batch.
            string sqlInsert = "insert into reducao_z (id_equipamento_ecf, data_emissao, numero_ordem_inicio, numero_ordem_fim, numero_contador_reducao_z, valor_totalizador_dia_inicio, valor_totalizador_dia_fim, nr_log_cadastro ) values ( {0}, '{1}', {2}, {3}, {4}, {5}, {6}, '{7}'); ";
            foreach (ReducaoZ obj in lstObj)
            {
                cont += 1;
                sqlComandoLote.AppendFormat(sqlInsert,
                    obj.EquipamentoECF.EquipamentoEcfId,
                    obj.DataEmissao.ToString("dd.MM.yyyy"),
                    obj.NumeroOrdemInicio,
                    obj.NumeroOrdemFim,
                    obj.NumeroContadorReducaoZ,
                    obj.ValorTotalizadorDiaInicio.ToString().Replace(",", "."),
                    obj.ValorTotalizadorDiaFim.ToString().Replace(",", "."),
                    (obj.NumeroLogCadastro ?? "").Replace("'", "''"));

                // Flushes every 800 statements, each batch in its own context; for example, 1700
                // objects run as 800, then 800, then 100 after the loop.
                if (cont == 800)
                {
                    using (_db = new Cat17Context())
                    {
                        _db.ExecutarComandoLote(sqlComandoLote);
                    }
                    // Needed so the next batch does not resend statements already executed.
                    sqlComandoLote.Clear();
                    cont = 0;
                }
            }

            // Sends the remainder; an empty list leaves the builder empty and nothing is executed.
            if (sqlComandoLote.Length > 0)
            {
                using (_db = new Cat17Context())
                {
                    _db.ExecutarComandoLote(sqlComandoLote);
                }
            }
        }

        /// <summary>
        /// Wraps the object in a one-item list so a single insert takes the same literal batch
        /// path, including nr_log_cadastro.
        /// </summary>
        public override void Insert(ReducaoZ obj)
        {
            List<ReducaoZ> lstObj = new List<ReducaoZ>();
            lstObj.Add(obj);

            InsertMassa(lstObj);
        }

        public override void Update(ReducaoZ obj)
        {
            // Binds values as parameters, so the date goes as a DateTime rather than as the text
            // literal used by inserts; the row is matched by ReducaoZId.
            FbCommand comando = new FbCommand();
            comando.CommandText = getSqlUpdate();
            comando.Parameters.AddWithValue("@id_equipamento_ecf", obj.EquipamentoECF.EquipamentoEcfId);
            comando.Parameters.AddWithValue("@data_emissao", obj.DataEmissao);
            comando.Parameters.AddWithValue("@numero_ordem_inicio", obj.NumeroOrdemInicio);
            comando.Parameters.AddWithValue("@numero_ordem_fim", obj.NumeroOrdemFim);
            comando.Parameters.AddWithValue("@numero_contador_reducao_z", obj.NumeroContadorReducaoZ);
            comando.Parameters.AddWithValue("@valor_totalizador_dia_inicio", obj.ValorTotalizadorDiaInicio);
            comando.Parameters.AddWithValue("@valor_totalizador_dia_fim", obj.ValorTotalizadorDiaFim);
            comando.Parameters.AddWithValue("@id", obj.ReducaoZId);

            using (_db = new Cat17Context())
            {
                comando.Connection = _db.ObterConexao();
                comando.ExecuteNonQuery();
            }
        }

        public override void Delete(int idObj)
        {
            FbCommand comando = new FbCommand();
            comando.CommandText = getSqlDelete();
            comando.Parameters.AddWithValue("@id", idObj);
            
            using (_db = new Cat17Context())
            {
                comando.Connection = _db.ObterConexao();
                comando.ExecuteNonQuery();
            }
        }
       
        /// <summary>
        /// Removes every row with the given log number, which may be many. Returns true whenever
        /// the command runs without throwing, whatever the number of rows removed.
        /// </summary>
        public bool Delete(string nrLogCadastro)
        {
            FbCommand comando = new FbCommand();
            comando.CommandText = "delete from reducao_z where nr_log_cadastro = @nr_log_cadastro";
            comando.Parameters.AddWithValue("@nr_log_cadastro", nrLogCadastro);

            using (_db = new Cat17Context())
            {
                comando.Connection = _db.ObterConexao();
                comando.ExecuteNonQuery();
            }

            return true;
        }

        public override ReducaoZ GetById(int idObj)
        {
            // The id is formatted straight into the where clause; when no row matches,
            // FirstOrDefault gives null.
            string sqlComplementar = string.Format(" where rz.id = {0} ", idObj);

            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + sqlComplementar + getSqlOrderBy())).FirstOrDefault();
            }
        }

        public List<ReducaoZ> ObterPorReferencia(int mes, int ano)
        {
            // Matches any emission date in the given month and year; for example, mes 3, ano 2021
            // returns every row dated in March 2021.
            string sqlComplementar = string.Format(" where extract(month from rz.data_emissao) = {0} and extract(year from rz.data_emissao) = {1} ", mes, ano);

            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + sqlComplementar + getSqlOrderBy()));
            }
        }

        /// <summary>
        /// Returns every row of reducao_z with no filter applied.
        /// </summary>
        public override List<ReducaoZ> Get(ReducaoZ obj)
        {
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + getSqlOrderBy()));
            }
        }

        /// <summary>
        /// Reads the reader to its end while the caller's context is still open, making one
        /// ReducaoZ per row. It writes into obj.EquipamentoECF directly, so it relies on a new
        /// ReducaoZ already holding that object.
        /// </summary>
        private List<ReducaoZ> TransfomarEmLista(FbDataReader dr)
        {
            List<ReducaoZ> lstObjetosRetorno = new List<ReducaoZ>();
            while (dr.Read())
            {
                ReducaoZ obj = new ReducaoZ();
                obj.ReducaoZId = Convert.ToInt32(dr["id"]);
                obj.DataEmissao = Convert.ToDateTime(dr["data_emissao"].ToString());
                obj.EquipamentoECF.EquipamentoEcfId = Convert.ToInt32(dr["id_equipamento_ecf"].ToString());
                obj.NumeroOrdemInicio = Convert.ToInt32(dr["numero_ordem_inicio"]);
                obj.NumeroOrdemFim = Convert.ToInt32(dr["numero_ordem_fim"].ToString());
                obj.NumeroContadorReducaoZ = Convert.ToInt32(dr["numero_contador_reducao_z"].ToString());
                obj.ValorTotalizadorDiaInicio = Convert.ToDecimal(dr["valor_totalizador_dia_inicio"].ToString());
                obj.ValorTotalizadorDiaFim = Convert.ToDecimal(dr["valor_totalizador_dia_fim"].ToString());
                obj.NumeroLogCadastro = dr["nr_log_cadastro"].ToString();

                lstObjetosRetorno.Add(obj);
            }

            return lstObjetosRetorno;
        }

        /// <summary>
        /// Disposes only the context last held in _db, which is assigned only inside the operations
        /// and already disposed by their using blocks.
        /// </summary>
        public void Dispose()
        {
            _db.Dispose();
        }

        #endregion
    }
}

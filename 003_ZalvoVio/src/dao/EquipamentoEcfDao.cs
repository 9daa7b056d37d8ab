/*
 * Reads and writes ECF printer rows in the Firebird table equipamento_ecf. The get* overrides hold
 * the SQL text. The other methods build an FbCommand, bind its parameters and run it on a
 * connection from a Cat17Context that each call opens and disposes in its own using block, so no
 * connection outlives a call. Insert goes through InsertMassa, and both lookups go through
 * consulta, which maps each row to an EquipamentoEcf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;

namespace ZalvoVio.dao
{
    /// <summary>
    /// Data access for the ECF printers (equipamento_ecf rows) of the company in
    /// entity.PeriodoSelecionado.
    /// </summary>
    public class EquipamentoEcfDao : abstracts.AbstractDaoCadastroPadrao<EquipamentoEcf>, IDisposable
    {
        /// <summary>
        /// Holds the context of the latest call; every method replaces it with a new one, and
        /// Dispose releases only whichever one is held last.
        /// </summary>
        private Cat17Context _db;

        public override string getSqlInsert()
        {
            return "insert into equipamento_ecf (id_empresa, numero_fabricacao, numero_pdv, descricao) values (@id_empresa, @numero_fabricacao, @numero_pdv, @descricao)";
        }

        public override string getSqlUpdate()
        {
            return "update equipamento_ecf set id_empresa = @id_empresa, numero_fabricacao = @numero_fabricacao, numero_pdv = @numero_pdv, descricao = @descricao where id = @id ";
        }

        public override string getSqlDelete()
        {
            return "delete from equipamento_ecf where id = @id ";
        }

        public override string getSqlSelect()
        {
            // Column list only; consulta appends a where clause and then getSqlOrderBy, so the
            // trailing space keeps the clauses apart.
            return "select ee.id, ee.id_empresa, ee.numero_fabricacao, ee.numero_pdv, ee.descricao from equipamento_ecf ee ";
        }

        public override string getSqlOrderBy()
        {
            return " order by ee.numero_pdv";
        }

        /// <summary>
        /// Inserts the whole list inside one transaction.
        /// </summary>
        public void InsertMassa(List<EquipamentoEcf> lstObj)
        {
            FbCommand cmd = new FbCommand();
            using (_db = new Cat17Context())
            {
                FbConnection fbConn = _db.ObterConexao();
                cmd.Connection = fbConn;
                // All inserts share this one transaction, so the rows are committed together after
                // the loop; an empty list commits nothing.
                cmd.Transaction = fbConn.BeginTransaction("SampleTransaction");
                foreach (EquipamentoEcf obj in lstObj)
                {
                    // The same command is bound again for every row, so the previous row's
                    // parameters must be cleared first.
                    cmd.Parameters.Clear();
                    cmd.CommandText = getSqlInsert();
                    preencheParametros(cmd, obj);
                    cmd.ExecuteNonQuery();
                }
                cmd.Transaction.Commit();
            }
        }

        /// <summary>
        /// Binds every column except id, which the insert leaves to the database and Update binds
        /// on its own.
        /// </summary>
        private void preencheParametros(FbCommand cmd, EquipamentoEcf obj)
        {
            cmd.Parameters.AddWithValue("@id_empresa", obj.EmpresaId);
            cmd.Parameters.AddWithValue("@numero_fabricacao", obj.NumeroFabricacao);
            cmd.Parameters.AddWithValue("@numero_pdv", obj.NumeroPdv);
            cmd.Parameters.AddWithValue("@descricao", obj.Descricao);
        }

        public override void Insert(EquipamentoEcf obj)
        {
            // A single insert is a one-item batch, so it also runs inside its own transaction.
            InsertMassa(new List<EquipamentoEcf>() { obj });
        }

        public override void Update(EquipamentoEcf obj)
        {
            FbCommand cmd = new FbCommand(getSqlUpdate());
            preencheParametros(cmd, obj);
            cmd.Parameters.AddWithValue("@id", obj.EquipamentoEcfId);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override void Delete(int idObj)
        {
            FbCommand cmd = new FbCommand(getSqlDelete());
            cmd.Parameters.AddWithValue("@id", idObj);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override EquipamentoEcf GetById(int idObj)
        {
            // An unknown id gives null through FirstOrDefault.
            return consulta(" where ee.id = @id", idObj).FirstOrDefault();
        }

        /// <summary>
        /// The filter is not used: every printer of the company is returned, and the callers filter
        /// the list.
        /// </summary>
        public override List<EquipamentoEcf> Get(EquipamentoEcf obj)
        {
            // The company id goes into the same @id parameter that GetById uses for the row id,
            // because consulta binds only one parameter.
            return consulta(" where ee.id_empresa = @id", entity.PeriodoSelecionado.EmpresaId);
        }

        private List<EquipamentoEcf> consulta(string condicao, int id)
        {
            FbCommand cmd = new FbCommand(getSqlSelect() + condicao + getSqlOrderBy());
            cmd.Parameters.AddWithValue("@id", id);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                List<EquipamentoEcf> lstRetorno = new List<EquipamentoEcf>();
                using (FbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        EquipamentoEcf obj = new EquipamentoEcf();
                        // Convert.ToInt32 throws on a null id, id_empresa or numero_pdv, while
                        // null text columns become empty strings through DBNull.ToString().
                        obj.EquipamentoEcfId = Convert.ToInt32(dr["id"]);
                        obj.EmpresaId = Convert.ToInt32(dr["id_empresa"]);
                        obj.NumeroFabricacao = dr["numero_fabricacao"].ToString();
                        obj.NumeroPdv = Convert.ToInt32(dr["numero_pdv"]);
                        obj.Descricao = dr["descricao"].ToString();
                        lstRetorno.Add(obj);
                    }
                }
                return lstRetorno;
            }
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}

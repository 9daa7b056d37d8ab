using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;

namespace ZalvoVio.dao
{
    /// <summary>
    /// Stores final stock balances per company and month; the month, year and company for deletes
    /// come from entity.PeriodoSelecionado.
    /// </summary>
    public class SaldoFinalDao :IDisposable
    {
        private Cat17Context _db;

        #region SQL's

        public string getSqlInsert()
        {
            return "insert into saldo_final (id_empresa, id_produto, qtd_produto, vl_unitario, vl_total, dt_saldo_final ) values (@id_empresa, @id_produto, @qtd_produto, @vl_unitario, @vl_total, @dt_saldo_final)";
        }

        public string getSqlDelete()
        {
            return "delete from saldo_final ";
        }

        public string getSqlSelect()
        {
            return "select sf.id, sf.qtd_produto, sf.vl_unitario, sf.id_empresa, sf.vl_total, sf.dt_saldo_final, p.id as id_produto, p.ds_produto from saldo_final sf inner join produto p on (p.id = sf.id_produto) ";
        }

        public string getSqlOrderBy()
        {
            return " ";
        }


        /// <summary>
        /// Inserts all balances in one transaction with ids assigned locally from one past the
        /// highest stored id upward, then moves the generator to the last id used. An empty list
        /// commits nothing and sets the generator to the highest stored id, or -1 if none.
        /// </summary>
        public void InsertMassa(List<SaldoFinal> lstObj)
        {
            int cont = -1;

            StringBuilder sqlComandoLote = new StringBuilder();
            // Ids are written explicitly, continuing after the highest id already stored; an
            // existing id would make the insert fail and the transaction not commit.
            // The unit value is rounded to the column's 6 decimals: a literal of more digits than
            // Firebird reads would fail the whole batch.
            string sqlInsert = "insert into saldo_final (id, id_empresa, id_produto, qtd_produto, vl_unitario, vl_total, dt_saldo_final ) values ({0}, {1}, {2}, {3}, {4}, {5}, '{6}'); ";

            FbCommand fbComando = new FbCommand();
            FbTransaction fbtrasacao = null;

            using (_db = new Cat17Context())
            {
                FbConnection fbconexao = _db.ObterConexao();

                fbtrasacao = fbconexao.BeginTransaction("SampleTransaction");
                fbComando.Connection = fbconexao;
                fbComando.Transaction = fbtrasacao;
                fbComando.CommandText = "select coalesce(max(id), -1) from saldo_final";
                cont = Convert.ToInt32(fbComando.ExecuteScalar());
                
                foreach (SaldoFinal saldo in lstObj)
                {
                    // Starting at the highest stored id makes the first new id one above it,
                    // and after the loop cont equals the highest id written, e.g. on an empty
                    // table three balances give ids 0, 1, 2 and the generator 2.
                    cont += 1;

                    string sql = string.Format(sqlInsert, cont, saldo.EmpresaId, saldo.Produto.ProdutoId, saldo.QuantidadeProduto.ToString().Replace(",", "."), Math.Round(saldo.ValorUnitario, 6).ToString().Replace(",", "."), saldo.ValorTotal.ToString().Replace(",", "."), saldo.DataSaldoFinal.ToString("dd.MM.yyyy"));
                    fbComando.CommandText = sql;
                    fbComando.ExecuteNonQuery();
                }
                fbComando.Transaction.Commit();
            }

            // The generator is set after the commit on a separate context, so later inserts that
            // use it continue from the last explicit id.
            AtualizaGenerator(cont);
        }

        public void Delete(int idProduto)
        {
            FbCommand comando = new FbCommand();
            comando.CommandText = getSqlDelete() + " where id_produto = @id_produto and extract(year from dt_saldo_final) = @ano and extract(month from dt_saldo_final) = @mes and id_empresa = @id_empresa";
            comando.Parameters.AddWithValue("@id_produto", idProduto);
            comando.Parameters.AddWithValue("@ano", entity.PeriodoSelecionado.Ano);
            // GetHashCode on the month enum yields its underlying integer, which is compared to
            // the extracted month number.
            comando.Parameters.AddWithValue("@mes", entity.PeriodoSelecionado.Mes.GetHashCode());
            comando.Parameters.AddWithValue("@id_empresa", entity.PeriodoSelecionado.EmpresaId);

            using (_db = new Cat17Context())
            {
                comando.Connection = _db.ObterConexao();
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Clears the selected company's balances for the selected month and moves the id
        /// generator to the highest id still stored, or 0 if none.
        /// </summary>
        public void Delete()
        {
            FbCommand comando = new FbCommand();
            comando.CommandText = getSqlDelete() + " where extract(year from dt_saldo_final) = @ano and extract(month from dt_saldo_final) = @mes and id_empresa = @id_empresa";
            comando.Parameters.AddWithValue("@ano", entity.PeriodoSelecionado.Ano);
            comando.Parameters.AddWithValue("@mes", entity.PeriodoSelecionado.Mes.GetHashCode());
            comando.Parameters.AddWithValue("@id_empresa", entity.PeriodoSelecionado.EmpresaId);

            using (_db = new Cat17Context())
            {
                comando.Connection = _db.ObterConexao();
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                comando.CommandText = "select coalesce(max(id), 0) from saldo_final";
                AtualizaGenerator(Convert.ToInt64(comando.ExecuteScalar()));
            }
        }

        public void DeleteTodosRegPorPeriodoEEmpresa(int mes, int ano)
        {
            FbCommand comando = new FbCommand();
            // Rows from a later year, or from the same year at or after the month, are deleted,
            // so for mes 6, ano 2020 a row from March 2021 is deleted too.
            comando.CommandText = getSqlDelete() + " where id_empresa = @id_empresa and (extract(YEAR from dt_saldo_final) > @ano or (extract(YEAR from dt_saldo_final) = @ano and extract(MONTH from dt_saldo_final) >= @mes))";
            comando.Parameters.AddWithValue("@id_empresa", entity.PeriodoSelecionado.EmpresaId);
            comando.Parameters.AddWithValue("@mes", mes);
            comando.Parameters.AddWithValue("@ano", ano);
            long maiorId;

            using (_db = new Cat17Context())
            {
                comando.Connection = _db.ObterConexao();
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                comando.CommandText = "select coalesce(max(id), 0) from saldo_final";
                maiorId = Convert.ToInt64(comando.ExecuteScalar());
            }

            AtualizaGenerator(maiorId);
        }

        /// <summary>
        /// Each non-empty field of obj adds one condition; the first becomes a where, later ones
        /// are joined with and. A null obj returns every balance.
        /// </summary>
        public List<SaldoFinal> Get(SaldoFinal obj)
        {
            string sqlComplementar = string.Empty;
            if (obj != null)
            {
                if (obj.SaldoFinalId > 0)
                {
                    sqlComplementar += string.Format(sqlComplementar == "" ? " where sf.id = {0}" : " and sf.id = {0}", obj.SaldoFinalId);
                }

                if (obj.Produto.ProdutoId > 0)
                {
                    sqlComplementar += string.Format(sqlComplementar == "" ? " where p.id = {0}" : " and p.id = {0}", obj.Produto.ProdutoId);
                }

                if (!string.IsNullOrEmpty(obj.Produto.Codigo))
                {
                    sqlComplementar += string.Format(sqlComplementar == "" ? " where p.cd_produto = '{0}'" : " and p.cd_produto = '{0}'", obj.Produto.Codigo.Replace("'", "''"));
                }

                if (!string.IsNullOrEmpty(obj.Produto.Descricao))
                {
                    sqlComplementar += string.Format(sqlComplementar == "" ? " where p.ds_produto like '%{0}%'" : " and p.ds_produto like '%{0}%'", obj.Produto.Descricao.Replace("'", "''"));
                }
            }

            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + sqlComplementar + getSqlOrderBy()));
            }
        }

        private List<SaldoFinal> TransfomarEmLista(FbDataReader dr)
        {
            List<SaldoFinal> lstObjetosRetorno = new List<SaldoFinal>();
            while (dr.Read())
            {
                SaldoFinal obj = new SaldoFinal();

                obj = new SaldoFinal();
                obj.SaldoFinalId = Convert.ToInt32(dr["id"]);
                obj.EmpresaId = Convert.ToInt32(dr["id_empresa"]);
                obj.QuantidadeProduto = Convert.ToDecimal(dr["qtd_produto"].ToString());
                obj.ValorUnitario = Convert.ToDecimal(dr["vl_unitario"].ToString());
                obj.ValorTotal = Convert.ToDecimal(dr["vl_total"].ToString());
                obj.DataSaldoFinal = Convert.ToDateTime(dr["dt_saldo_final"].ToString());
                obj.Produto.ProdutoId = Convert.ToInt32(dr["id_produto"]);
                obj.Produto.Descricao = dr["ds_produto"].ToString();
                lstObjetosRetorno.Add(obj);
            }

            return lstObjetosRetorno;
        }

        /// <summary>
        /// SET GENERATOR is DDL-like and not bound, so the id is formatted directly into the
        /// statement.
        /// </summary>
        private void AtualizaGenerator(Int64 id)
        {
            string sql = string.Format("SET GENERATOR GEN_SALDO_FINAL_ID TO {0}; ", id);

            using (_db = new Cat17Context())
            {
                _db.ExecutarComando(sql);
            }
        }

        public void Dispose()
        {
            _db.Dispose();
        }

        #endregion
    }
}

/*
 * Stores and reads initial stock balances in the Firebird table saldo_inicial, each tied to a
 * company and a product. The getSql overrides supply the base SQL text, which the write and query
 * methods extend with parameters or filters. Each call opens a new Cat17Context in _db and
 * disposes it in a finally block. Queries join empresa and produto and turn the rows into
 * SaldoInicial objects through TransfomarEmLista. InsertMassa writes a whole list in one
 * transaction, using ids it reserves up front from a generator.
 */
using ZalvoVio.abstracts;
using ZalvoVio.entity;
using ZalvoVio.model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoVio.dao
{
    public class SaldoInicialDao : AbstractDaoCadastroPadrao<SaldoInicial>, IDisposable
    {
        /// <summary>
        /// Each data method replaces this with a fresh context and disposes it before returning, so
        /// Dispose acts on the context assigned last.
        /// </summary>
        Cat17Context _db;

        public override string getSqlInsert()
        {
            // The id column is left out, so the database must supply it for single inserts;
            // InsertMassa uses its own statement that passes explicit ids.
            return @"insert into saldo_inicial (dt_saldo, qtd_produto, vl_Base_icms, vl_base_op_propria, nr_log_cadastro, id_empresa, id_produto ) values (@dt_saldo, @qtd_produto, @vl_Base_icms, @vl_base_op_propria, @nr_log_cadastro, @id_empresa, @id_produto)";
        }

        public override string getSqlUpdate()
        {
            // nr_log_cadastro is not in the set list, so the log number written at insert time is
            // kept.
            return @"update saldo_inicial set dt_saldo = @dt_saldo, qtd_produto = @qtd_produto, vl_Base_icms = @vl_Base_icms, vl_base_op_propria = @vl_base_op_propria, id_produto = @id_produto where id = @id ";
        }

        public override string getSqlDelete()
        {
            // There is no where clause here, so both Delete overloads append their own condition.
            return @"delete from saldo_inicial ";
        }

        public override string getSqlSelect()
        {
            // The aliases id_empresa and id_produto are the column names that TransfomarEmLista
            // reads back.
            return @"select si.id, si.dt_saldo, si.qtd_produto, si.vl_Base_icms, si.vl_base_op_propria, si.nr_log_cadastro, e.id as id_empresa, e.razao_social, e.cnpj, e.insc_estadual, p.id as id_produto, p.cd_produto, p.ds_produto, p.unidade_medida from saldo_inicial si inner join empresa e on (e.id = si.id_empresa) inner join produto p on (p.id = si.id_produto) ";
        }

        public override string getSqlOrderBy()
        {
            return " order by p.id";
        }

        public void InsertMassa(List<SaldoInicial> lstObj)
        {
            // One id per balance is reserved from the generator, which returns the last of them.
            int idObj;
            using (Cat17Context db = new Cat17Context())
            using (FbCommand gen = new FbCommand("SELECT GEN_ID(GEN_SALDO_INICIAL_ID, CAST(@quantidade AS INTEGER)) FROM RDB$DATABASE", db.ObterConexao()))
            {
                gen.Parameters.AddWithValue("@quantidade", lstObj.Count);
                // GEN_ID advances the generator by Count and returns the new value, so subtracting
                // Count gives the value before the reservation. For example, a generator at 100
                // with 3 items returns 103, and idObj becomes 100. An empty list advances the
                // generator by 0, so nothing is reserved and no rows are inserted.
                idObj = Convert.ToInt32(gen.ExecuteScalar()) - lstObj.Count;
            }
            string sqlInsert = "insert into saldo_inicial (id, dt_saldo, qtd_produto, vl_Base_icms, vl_base_op_propria, nr_log_cadastro, id_empresa, id_produto ) values (@id, @dt_saldo, @qtd_produto, @vl_Base_icms, @vl_base_op_propria, @nr_log_cadastro, @id_empresa, @id_produto)";
            FbCommand cmd = new FbCommand();

            FbTransaction t = null;
            // The generator ran on a separate context above, so the id reservation is not part of
            // the transaction opened here.
            _db = new Cat17Context();
            try
            {
                FbConnection conexao = _db.ObterConexao();
                t = conexao.BeginTransaction("SampleTransaction");
                cmd.Connection = conexao;
                cmd.Transaction = t;

                foreach (SaldoInicial item in lstObj)
                {
                    // The counter is incremented before use, so the rows get ids 101, 102 and 103
                    // in the example above, exactly the reserved block.
                    idObj++;

                    cmd.CommandText = sqlInsert;
                    // The same command is reused for every row, so the previous row's parameters
                    // must be cleared before the new ones are added.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@id", idObj);
                    cmd.Parameters.AddWithValue("@dt_saldo", item.DataSaldo);
                    cmd.Parameters.AddWithValue("@qtd_produto", item.QuantidadeProduto);
                    cmd.Parameters.AddWithValue("@vl_Base_icms", item.ValorBaseIcms);
                    cmd.Parameters.AddWithValue("@vl_base_op_propria", item.ValorBaseOpPropria);
                    cmd.Parameters.AddWithValue("@nr_log_cadastro", item.NumeroLogCadastro);
                    cmd.Parameters.AddWithValue("@id_empresa", item.EmpresaId);
                    cmd.Parameters.AddWithValue("@id_produto", item.Produto.ProdutoId);
                    cmd.ExecuteNonQuery();
                }
                // The commit is reached only after every insert succeeds. If any insert throws,
                // the commit is skipped and the finally block disposes the context.
                cmd.Transaction.Commit();
            }
            finally
            {
                _db.Dispose();
            }
        }

        public override void Insert(SaldoInicial obj)
        {
            FbCommand cmd = new FbCommand(getSqlInsert());

            cmd.Parameters.AddWithValue("@dt_saldo", obj.DataSaldo);
            cmd.Parameters.AddWithValue("@qtd_produto", obj.QuantidadeProduto);
            cmd.Parameters.AddWithValue("@vl_Base_icms", obj.ValorBaseIcms);
            cmd.Parameters.AddWithValue("@vl_base_op_propria", obj.ValorBaseOpPropria);
            cmd.Parameters.AddWithValue("@nr_log_cadastro", obj.NumeroLogCadastro);
            cmd.Parameters.AddWithValue("@id_empresa", obj.EmpresaId);
            // Reads obj.Produto.ProdutoId, so obj.Produto must be set.
            cmd.Parameters.AddWithValue("@id_produto", obj.Produto.ProdutoId);

            _db = new Cat17Context();
            try
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                _db.Dispose();
            }
        }

        public override void Update(SaldoInicial obj)
        {
            FbCommand cmd = new FbCommand(getSqlUpdate());

            cmd.Parameters.AddWithValue("@dt_saldo", obj.DataSaldo);
            cmd.Parameters.AddWithValue("@qtd_produto", obj.QuantidadeProduto);
            cmd.Parameters.AddWithValue("@vl_Base_icms", obj.ValorBaseIcms);
            cmd.Parameters.AddWithValue("@vl_base_op_propria", obj.ValorBaseOpPropria);
            cmd.Parameters.AddWithValue("@id_empresa", obj.EmpresaId);
            cmd.Parameters.AddWithValue("@id_produto", obj.Produto.ProdutoId);
            // The row to change is chosen by SaldoInicialId, which is bound to @id in the where
            // clause.
            cmd.Parameters.AddWithValue("@id", obj.SaldoInicialId);

            _db = new Cat17Context();
            try
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                _db.Dispose();
            }
        }

        public override void Delete(int idObj)
        {
            FbCommand cmd = new FbCommand(getSqlDelete() + " where id = @id ");
            cmd.Parameters.AddWithValue("@id", idObj);

            _db = new Cat17Context();
            try
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                _db.Dispose();
            }
        }
        /// <summary>
        /// Removes every row carrying this log number, which can be many rows. It returns true
        /// whenever the statement runs without an exception; failures propagate to the caller.
        /// </summary>
        public bool Delete(string NrLogCadastro)
        {
            FbCommand cmd = new FbCommand(getSqlDelete() + " where nr_log_cadastro = @nr_log_cadastro");
            cmd.Parameters.AddWithValue("@nr_log_cadastro", NrLogCadastro);
            _db = new Cat17Context();
            try
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
                return true;
            }
            finally
            {
                _db.Dispose();
            }
        }
        public override SaldoInicial GetById(int idObj)
        {
            // The id is an int formatted into the SQL text. FirstOrDefault returns null when no
            // row matches.
            string filtro = string.Format(" where si.id = {0}", idObj);
            _db = new Cat17Context();
            try
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + filtro + getSqlOrderBy())).FirstOrDefault();
            }
            finally
            {
                _db.Dispose();
            }
        }

        /// <summary>
        /// Each condition that is present adds a filter. The first one starts with " where " and
        /// later ones start with " and ", which is why every step tests whether filtro is still
        /// empty.
        /// </summary>
        public override List<SaldoInicial> Get(SaldoInicial obj)
        {
            string filtro = string.Empty;

            if (obj != null)
            {
                if (obj.SaldoInicialId > 0)
                {
                    filtro += string.Format(filtro == "" ? " where si.id = {0}" : " and si.id = {0}", obj.SaldoInicialId);
                }
                // Once obj is non-null, obj.Produto is read by this and the later tests, so it
                // must be set.
                if (obj.Produto.ProdutoId > 0) 
                {
                    filtro += string.Format(filtro == "" ? " where p.id = {0}" : " and p.id = {0}", obj.Produto.ProdutoId);
                }
                if (!string.IsNullOrEmpty(obj.Produto.Codigo))
                {
                    // Single quotes in the code are doubled so the literal stays valid SQL.
                    filtro += string.Format(filtro == "" ? " where p.cd_produto = '{0}'" : " and p.cd_produto = '{0}'", obj.Produto.Codigo.Replace("'", "''"));
                }
                if (obj.DataSaldo != null && obj.DataSaldo > DateTime.Parse("01/01/2007"))
                {
                    // Only the year and the month are compared. A balance date in March therefore
                    // matches every row in March of that year, whatever the day.
                    filtro += string.Format(filtro == "" ? " where extract(year from si.dt_saldo) = {0}" : " and extract(year from si.dt_saldo) = {0}", obj.DataSaldo.Date.Year);
                    filtro += string.Format(filtro == "" ? " where extract(month from si.dt_saldo) = {0}" : " and extract(month from si.dt_saldo) = {0}", obj.DataSaldo.Date.Month);
                }
                if (!string.IsNullOrEmpty(obj.Produto.Descricao))
                {
                    // The surrounding % signs make this a substring match on the product
                    // description.
                    filtro += string.Format(filtro == "" ? " where p.ds_produto like '%{0}%'" : " and p.ds_produto like '%{0}%'", obj.Produto.Descricao.Replace("'", "''"));
                }
            }
            // The company filter is always added, even when obj is null, so results are never
            // broader than the company in PeriodoSelecionado.
            filtro += string.Format(filtro == "" ? " where si.id_empresa = {0}" : " and si.id_empresa = {0}", PeriodoSelecionado.EmpresaId);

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
        /// Reads rows until the reader is exhausted and builds one SaldoInicial per row, filling
        /// its Produto from the joined produto columns. An empty result gives an empty list.
        /// </summary>
        private List<SaldoInicial> TransfomarEmLista(FbDataReader dr)
        {
            List<SaldoInicial> retorno = new List<SaldoInicial>();
            while (dr.Read())
            {
                SaldoInicial obj = new SaldoInicial();
                obj.SaldoInicialId = Convert.ToInt32(dr["id"]);
                obj.EmpresaId = Convert.ToInt32(dr["id_empresa"]);
                obj.DataSaldo = Convert.ToDateTime((dr["dt_saldo"]).ToString());
                obj.QuantidadeProduto = Convert.ToDecimal((dr["qtd_produto"]).ToString());
                obj.ValorBaseIcms = Convert.ToDecimal((dr["vl_Base_icms"]).ToString());
                obj.ValorBaseOpPropria = Convert.ToDecimal((dr["vl_base_op_propria"]).ToString());
                // ToString is used instead of a conversion, so a database null becomes an empty
                // string here.
                obj.NumeroLogCadastro = dr["nr_log_cadastro"].ToString();                
                obj.Produto.ProdutoId = Convert.ToInt32(dr["id_produto"]);
                obj.Produto.Codigo = dr["cd_produto"].ToString();
                obj.Produto.Descricao = dr["ds_produto"].ToString();
                obj.Produto.UnidadeMedida = dr["unidade_medida"].ToString();
                
                retorno.Add(obj);
            }
            return retorno;
        }
        /// <summary>
        /// Disposes only the context held in _db, which each data method has already disposed in
        /// its own finally block.
        /// </summary>
        public void Dispose()
        {
            _db.Dispose();
        }
    }
}

/*
 * Maintains the produto table, with each insert, update, delete or query opening its own
 * Cat17Context. Single and bulk inserts both go through InsertMassa, which runs every row in one
 * transaction and commits only after the last one. Reads put together getSqlSelect, a where clause
 * built from filter values and getSqlOrderBy, then map the rows with TransfomarEmLista. GetById,
 * GetByCode and Get limit their results to entity.PeriodoSelecionado.EmpresaId. Text placed inside
 * quoted SQL literals first passes through EscaparTexto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;
using ZalvoVio.abstracts;

namespace ZalvoVio.dao
{
    public class ProdutoDao : AbstractDaoCadastroPadrao<Produto>, IDisposable
    {
        /// <summary>
        /// Holds the context opened by the most recent call; each using block disposes it at the
        /// end of that call.
        /// </summary>
        private Cat17Context _db;
        public override string getSqlInsert()
        {
            // nr_log_cadastro is written only here: getSqlUpdate leaves it unchanged, and
            // Delete(String) uses it as its key.
            return "insert into produto (cd_produto, ds_produto, id_empresa, ncm, nr_log_cadastro, unidade_medida, dt_aliq_inicial, dt_aliq_final, dt_st_inicial, dt_st_final, vl_aliquota_icms ) values (@cd_produto, @ds_produto, @id_empresa, @ncm, @nr_log_cadastro, @unidade_medida, @dt_aliq_inicial, @dt_aliq_final, @dt_st_inicial, @dt_st_final, @vl_aliquota_icms)";
        }

        public override string getSqlUpdate()
        {
            return "update produto set cd_produto = @cd_produto, ds_produto = @ds_produto, id_empresa = @id_empresa, ncm = @ncm, unidade_medida = @unidade_medida, dt_aliq_inicial = @dt_aliq_inicial, dt_aliq_final = @dt_aliq_final, dt_st_inicial = @dt_st_inicial, dt_st_final = @dt_st_final, vl_aliquota_icms = @vl_aliquota_icms where id = @id ";
        }

        public override string getSqlDelete()
        {
            return "delete from produto where id = @id ";
        }

        public override string getSqlSelect()
        {
            // The inner join with empresa leaves out products whose empresa row is missing. Of the
            // empresa columns, TransfomarEmLista reads only the aliased id.
            return "select  p.id, p.cd_produto, p.ds_produto, p.ncm, p.nr_log_cadastro, p.unidade_medida, p.dt_aliq_final, p.dt_aliq_inicial, p.dt_st_final, p.dt_st_inicial, p.vl_aliquota_icms, e.id as id_empresa, e.razao_social, e.cnpj, e.insc_estadual from produto p inner join empresa e on (e.id = p.id_empresa) ";
        }

        public override string getSqlOrderBy()
        {
            // A blank order means rows come in whatever order the database returns.
            return " ";
        }
        
        /// <summary>
        /// Every row shares one command and one transaction, and Commit runs only after every
        /// insert has succeeded, so an exception skips the commit. Dates are stored through .Date,
        /// which drops the time part. An empty list still opens and commits an empty transaction.
        /// </summary>
        public void InsertMassa(List<Produto> lstObj) 
        { 
            FbCommand cmd = new FbCommand(); 
            FbTransaction transaction = null; 
            using (_db = new Cat17Context()) 
            {
                FbConnection fbConn = _db.ObterConexao(); 
                transaction = fbConn.BeginTransaction("SampleTransaction");
                cmd.Connection = fbConn;
                // Binding the transaction to the command makes each ExecuteNonQuery in the loop
                // run inside it.
                cmd.Transaction = transaction;
                foreach (Produto p in lstObj)
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = getSqlInsert();
                    cmd.Parameters.AddWithValue("@cd_produto", p.Codigo);
                    cmd.Parameters.AddWithValue("@ds_produto", p.Descricao);
                    cmd.Parameters.AddWithValue("@id_empresa", p.EmpresaId);
                    cmd.Parameters.AddWithValue("@ncm", p.Ncm);
                    cmd.Parameters.AddWithValue("@nr_log_cadastro", p.NumeroLogCadastro);
                    cmd.Parameters.AddWithValue("@unidade_medida", p.UnidadeMedida);
                    cmd.Parameters.AddWithValue("@dt_aliq_inicial", p.DataInicialAliq.Date);
                    cmd.Parameters.AddWithValue("@dt_aliq_final", p.DataFinalAliq.Date);
                    cmd.Parameters.AddWithValue("@dt_st_inicial", p.DataInicialSt.Date);
                    cmd.Parameters.AddWithValue("@dt_st_final", p.DataFinalSt.Date);
                    cmd.Parameters.AddWithValue("@vl_aliquota_icms", p.ValorAliquotaIcms);
                    cmd.ExecuteNonQuery();
                }
                cmd.Transaction.Commit();
            } 
        } 

        /// <summary>
        /// Wraps the single product in a list so it takes the same transactional path as bulk
        /// inserts.
        /// </summary>
        public override void Insert(Produto obj)
        {
            List<Produto> lst = new List<Produto>();
            lst.Add(obj);
            InsertMassa(lst);
        }

        /// <summary>
        /// The dates are passed with their time part, unlike InsertMassa, which sends only .Date.
        /// </summary>
        public override void Update(Produto obj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlUpdate();
            cmd.Parameters.AddWithValue("@cd_produto", obj.Codigo);
            cmd.Parameters.AddWithValue("@ds_produto", obj.Descricao);
            cmd.Parameters.AddWithValue("@id_empresa", obj.EmpresaId);
            cmd.Parameters.AddWithValue("@ncm", obj.Ncm);
            cmd.Parameters.AddWithValue("@unidade_medida", obj.UnidadeMedida);
            cmd.Parameters.AddWithValue("@dt_aliq_inicial", obj.DataInicialAliq);
            cmd.Parameters.AddWithValue("@dt_aliq_final", obj.DataFinalAliq);
            cmd.Parameters.AddWithValue("@dt_st_inicial", obj.DataInicialSt);
            cmd.Parameters.AddWithValue("@dt_st_final", obj.DataFinalSt);
            cmd.Parameters.AddWithValue("@vl_aliquota_icms", obj.ValorAliquotaIcms);
            cmd.Parameters.AddWithValue("@id", obj.ProdutoId);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override void Delete(Int32 idObj)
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

        /// <summary>
        /// Deletes every product that shares this nr_log_cadastro. It returns true whenever no
        /// exception is raised, however many rows were removed.
        /// </summary>
        public bool Delete(String nrLogCadastro)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = "delete from produto where nr_log_cadastro = @nr_log_cadastro";
            cmd.Parameters.AddWithValue("@nr_log_cadastro", nrLogCadastro);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            return true;
        }
                
        /// <summary>
        /// The company filter means an id that belongs to another company yields null.
        /// </summary>
        public override Produto GetById(Int32 idObj)
        {
            string condicao = String.Format(" where p.id = {0} and p.id_empresa ={1}", idObj, entity.PeriodoSelecionado.EmpresaId);
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + condicao + getSqlOrderBy())).FirstOrDefault();
            }
        }

        public Produto GetByCode(String cdProduto)
        {
            // Quotes are doubled before embedding: code AB'C becomes 'AB''C' in the SQL.
            string condicao = String.Format(" where p.cd_produto = '{0}' and p.id_empresa ={1}", EscaparTexto(cdProduto), entity.PeriodoSelecionado.EmpresaId);
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + condicao + getSqlOrderBy())).FirstOrDefault();
            }
        }

        /// <summary>
        /// Same where-building pattern as the other Get methods, but the company filter is always
        /// appended last, so a null obj returns all products of the selected company. For example,
        /// Codigo "X1" and Descricao "bolt" give " where p.cd_produto = 'X1' and p.ds_produto like
        /// '%bolt%' and p.id_empresa = 3" when EmpresaId is 3.
        /// </summary>
        public override List<Produto> Get(Produto obj)
        {
            string condicao = String.Empty;
            if (obj != null)
            {
                if (obj.ProdutoId > 0)
                    condicao += String.Format(((condicao == "") ? " where p.id = {0}" : " and p.id = {0}"), obj.ProdutoId);

                if (!String.IsNullOrEmpty(obj.Codigo))
                    condicao += String.Format(((condicao == "") ? " where p.cd_produto = '{0}'" : " and p.cd_produto = '{0}'"), EscaparTexto(obj.Codigo));

                if (!String.IsNullOrEmpty(obj.Descricao))
                    condicao += String.Format(((condicao == "") ? " where p.ds_produto like '%{0}%'" : " and p.ds_produto like '%{0}%'"), EscaparTexto(obj.Descricao));

                if (obj.ValorAliquotaIcms > 0)
                    condicao += String.Format(((condicao == "") ? " where p.vl_aliquota_icms = {0}" : " and p.vl_aliquota_icms = {0}"), obj.ValorAliquotaIcms.ToString().Replace(",", "."));

                if (!String.IsNullOrEmpty(obj.NumeroLogCadastro))
                    condicao += String.Format(((condicao == "") ? " where p.nr_log_cadastro = '{0}'" : " and p.nr_log_cadastro = '{0}'"), EscaparTexto(obj.NumeroLogCadastro));
            }
            condicao += String.Format(((condicao == "") ? " where p.id_empresa = {0}" : " and p.id_empresa = {0}"), entity.PeriodoSelecionado.EmpresaId);

            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + condicao + getSqlOrderBy()));
            }
        }

        /// <summary>
        /// Returns null unchanged. Otherwise it doubles each single quote so the value stays inside
        /// its literal: O'Neil becomes O''Neil.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            return texto == null ? texto : texto.Replace("'", "''");
        }

        /// <summary>
        /// ncm, the four dates and the aliquota are converted from their ToString text, so they are
        /// parsed under the current culture. A NULL in any of them gives an empty string, which
        /// Convert rejects with a FormatException. EmpresaId comes from the e.id alias.
        /// </summary>
        private List<Produto> TransfomarEmLista(FbDataReader dr)
        {
            List<Produto> lstRetorno = new List<Produto>();
            while (dr.Read())
            {
                Produto produto = new Produto();
                produto.ProdutoId = Convert.ToInt32(dr["id"]);
                produto.Codigo = dr["cd_produto"].ToString();
                produto.EmpresaId = Convert.ToInt32(dr["id_empresa"]);
                produto.Ncm = Convert.ToDecimal(dr["ncm"].ToString());
                produto.Descricao = dr["ds_produto"].ToString();
                produto.NumeroLogCadastro = dr["nr_log_cadastro"].ToString();
                produto.UnidadeMedida = dr["unidade_medida"].ToString();
                produto.DataInicialAliq = Convert.ToDateTime(dr["dt_aliq_inicial"].ToString());
                produto.DataFinalAliq = Convert.ToDateTime(dr["dt_aliq_final"].ToString());
                produto.DataInicialSt = Convert.ToDateTime(dr["dt_st_inicial"].ToString());
                produto.DataFinalSt = Convert.ToDateTime(dr["dt_st_final"].ToString());
                produto.ValorAliquotaIcms = Convert.ToDecimal(dr["vl_aliquota_icms"].ToString());
                lstRetorno.Add(produto);
            }
            return lstRetorno;
        }

        /// <summary>
        /// Disposes the context last assigned to _db.
        /// </summary>
        public void Dispose()
        {
            _db.Dispose();
        }
    }
}

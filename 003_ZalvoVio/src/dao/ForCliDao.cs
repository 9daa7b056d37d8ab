/*
 * Reads and writes customer/supplier rows of the Firebird table for_cli. Each row maps to a ForCli
 * whose Endereco and ContatoTelefonico parts are flattened into columns. preencheParametros binds
 * the columns that insert and update share. InsertMassa adds nr_log_cadastro, which ties rows to
 * an import batch that Delete(String) can remove later. Every lookup goes through Get, which
 * starts from the company id in entity.PeriodoSelecionado and adds one and-clause per filled
 * filter field; TransfomarEmLista then builds the list. Each call opens and disposes its own
 * Cat17Context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;
using ZalvoVio.abstracts;
using ZalvoVio.enumerators;

namespace ZalvoVio.dao
{
    /// <summary>
    /// Customer/supplier data access. Every lookup and listing is limited to the company in
    /// entity.PeriodoSelecionado.
    /// </summary>
    public class ForCliDao : AbstractDaoCadastroPadrao<ForCli>, IDisposable
    {
        /// <summary>
        /// Context of the latest call, replaced by every method; Dispose releases whichever one it
        /// holds last.
        /// </summary>
        private Cat17Context _db;
        public override string getSqlInsert()
        {
            return "insert into for_cli (id_empresa, cd_for_cli, razao_social, cnpj, insc_estadual, tp_for_cli, logradouro, nr_logradouro, complemento, bairro, cep, municipio, uf, ddd, telefone, ramal, fax, celular, email, nr_log_cadastro) values (@id_empresa, @cd_for_cli, @razao_social, @cnpj, @insc_estadual, @tp_for_cli, @logradouro, @nr_logradouro, @complemento, @bairro, @cep, @municipio, @uf, @ddd, @telefone, @ramal, @fax, @celular, @email, @nr_log_cadastro)";
        }

        public override string getSqlUpdate()
        {
            // nr_log_cadastro is absent here, so an update keeps the batch number the row was
            // inserted with.
            return "update for_cli set id_empresa = @id_empresa, cd_for_cli = @cd_for_cli, razao_social = @razao_social, cnpj = @cnpj, insc_estadual = @insc_estadual, tp_for_cli = @tp_for_cli, logradouro = @logradouro, nr_logradouro = @nr_logradouro, complemento = @complemento, bairro = @bairro, cep = @cep, municipio = @municipio, uf = @uf, ddd = @ddd, telefone = @telefone, ramal = @ramal, fax = @fax, celular = @celular, email = @email where id = @id ";
        }

        public override string getSqlDelete()
        {
            return "delete from for_cli where id = @id ";
        }

        public override string getSqlSelect()
        {
            return "select fc.id, fc.id_empresa, fc.cd_for_cli, fc.razao_social, fc.cnpj, fc.insc_estadual, fc.tp_for_cli, fc.logradouro, fc.nr_logradouro, fc.complemento, fc.bairro, fc.cep, fc.municipio, fc.uf, fc.ddd, fc.telefone, fc.ramal, fc.fax, fc.celular, fc.email, fc.nr_log_cadastro from for_cli fc ";
        }

        public override string getSqlOrderBy()
        {
            return " order by fc.razao_social";
        }

        /// <summary>
        /// Reads through Endereco.Municipio.Uf and ContatoTelefonico, so none of them may be null;
        /// tp_for_cli stores the enum's integer value.
        /// </summary>
        private void preencheParametros(FbCommand cmd, ForCli obj)
        {
            cmd.Parameters.AddWithValue("@id_empresa", obj.EmpresaId);
            cmd.Parameters.AddWithValue("@cd_for_cli", obj.Codigo);
            cmd.Parameters.AddWithValue("@razao_social", obj.RazaoSocial);
            cmd.Parameters.AddWithValue("@cnpj", obj.Cnpj);
            cmd.Parameters.AddWithValue("@insc_estadual", obj.InscricaoEstadual);
            cmd.Parameters.AddWithValue("@tp_for_cli", (int)obj.TipoInscricao);
            cmd.Parameters.AddWithValue("@logradouro", obj.Endereco.Logradouro);
            cmd.Parameters.AddWithValue("@nr_logradouro", obj.Endereco.Numero);
            cmd.Parameters.AddWithValue("@complemento", obj.Endereco.Complemento);
            cmd.Parameters.AddWithValue("@bairro", obj.Endereco.Bairro);
            cmd.Parameters.AddWithValue("@cep", obj.Endereco.Cep);
            cmd.Parameters.AddWithValue("@municipio", obj.Endereco.Municipio.NomeMunicipio);
            cmd.Parameters.AddWithValue("@uf", obj.Endereco.Municipio.Uf.Sigla);
            cmd.Parameters.AddWithValue("@ddd", obj.ContatoTelefonico.Ddd);
            cmd.Parameters.AddWithValue("@telefone", obj.ContatoTelefonico.Telefone);
            cmd.Parameters.AddWithValue("@ramal", obj.ContatoTelefonico.Ramal);
            cmd.Parameters.AddWithValue("@fax", obj.ContatoTelefonico.Fax);
            cmd.Parameters.AddWithValue("@celular", obj.ContatoTelefonico.Celular);
            cmd.Parameters.AddWithValue("@email", obj.Email);
        }

        /// <summary>
        /// Inserts the whole list inside one transaction that is committed only after the last row.
        /// </summary>
        public void InsertMassa(List<ForCli> lstObj)
        {
            FbCommand cmd = new FbCommand();
            using (_db = new Cat17Context())
            {
                FbConnection fbConn = _db.ObterConexao();
                cmd.Connection = fbConn;
                // One transaction spans the whole list, and the rows are committed together after
                // the loop.
                cmd.Transaction = fbConn.BeginTransaction("SampleTransaction");
                foreach (ForCli obj in lstObj)
                {
                    // The same command is rebound for every row, so the parameters of the previous
                    // row are removed first.
                    cmd.Parameters.Clear();
                    cmd.CommandText = getSqlInsert();
                    preencheParametros(cmd, obj);
                    // Added here and not in preencheParametros because only the insert SQL has
                    // @nr_log_cadastro.
                    cmd.Parameters.AddWithValue("@nr_log_cadastro", obj.NumeroLogCadastro);
                    cmd.ExecuteNonQuery();
                }
                cmd.Transaction.Commit();
            }
        }

        public override void Insert(ForCli obj)
        {
            List<ForCli> lst = new List<ForCli>();
            lst.Add(obj);
            InsertMassa(lst);
        }

        public override void Update(ForCli obj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlUpdate();
            preencheParametros(cmd, obj);
            cmd.Parameters.AddWithValue("@id", obj.ForCliId);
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
        /// Removes every customer/supplier of one import batch.
        /// </summary>
        public bool Delete(String nrLogCadastro)
        {
            FbCommand cmd = new FbCommand();
            // This is not limited to the selected company: every row carrying this batch number is
            // deleted. The method returns true whenever no exception is thrown, even when no row
            // matched.
            cmd.CommandText = "delete from for_cli where nr_log_cadastro = @nr_log_cadastro";
            cmd.Parameters.AddWithValue("@nr_log_cadastro", nrLogCadastro);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            return true;
        }

        public override ForCli GetById(Int32 idObj)
        {
            // An id of 0 or less adds no id clause in Get, so the company's first customer by
            // razao_social comes back; an unknown id gives null.
            return Get(new ForCli() { ForCliId = idObj }).FirstOrDefault();
        }

        public ForCli GetByCode(String cdForCli)
        {
            // Without this guard an empty code would add no filter, and Get would return the
            // company's first customer instead of no match.
            if (String.IsNullOrEmpty(cdForCli))
                return null;
            return Get(new ForCli() { Codigo = cdForCli }).FirstOrDefault();
        }

        public override List<ForCli> Get(ForCli obj)
        {
            // The company clause is always present, so a null filter lists every customer of the
            // selected company.
            string condicao = " where fc.id_empresa = @id_empresa";
            FbCommand cmd = new FbCommand();
            cmd.Parameters.AddWithValue("@id_empresa", entity.PeriodoSelecionado.EmpresaId);
            if (obj != null)
            {
                // Only fields with a value narrow the search; ids of zero or less and null or
                // empty strings are skipped.
                if (obj.ForCliId > 0)
                {
                    condicao += " and fc.id = @id";
                    cmd.Parameters.AddWithValue("@id", obj.ForCliId);
                }
                if (!String.IsNullOrEmpty(obj.Codigo))
                {
                    condicao += " and fc.cd_for_cli = @cd_for_cli";
                    cmd.Parameters.AddWithValue("@cd_for_cli", obj.Codigo);
                }
                if (!String.IsNullOrEmpty(obj.RazaoSocial))
                {
                    condicao += " and fc.razao_social like @razao_social";
                    // Substring match: a RazaoSocial of Silva becomes the pattern %Silva%, which
                    // matches any name that contains it.
                    cmd.Parameters.AddWithValue("@razao_social", "%" + obj.RazaoSocial + "%");
                }
                if (!String.IsNullOrEmpty(obj.Cnpj))
                {
                    // Compared exactly, so the stored and the searched CNPJ must use the same
                    // punctuation.
                    condicao += " and fc.cnpj = @cnpj";
                    cmd.Parameters.AddWithValue("@cnpj", obj.Cnpj);
                }
                if (!String.IsNullOrEmpty(obj.NumeroLogCadastro))
                {
                    condicao += " and fc.nr_log_cadastro = @nr_log_cadastro";
                    cmd.Parameters.AddWithValue("@nr_log_cadastro", obj.NumeroLogCadastro);
                }
            }
            // Assembled only after the filters, because every branch above appends to condicao.
            cmd.CommandText = getSqlSelect() + condicao + getSqlOrderBy();
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                using (FbDataReader dr = cmd.ExecuteReader())
                {
                    // The reader is fully consumed here, inside both using blocks, before the
                    // connection is disposed.
                    return TransfomarEmLista(dr);
                }
            }
        }

        /// <summary>
        /// The highest id stored, the seed of the codes that the import numbers automatically.
        /// </summary>
        public int RetornaMaiorIdForCli()
        {
            // Covers every company, not only the selected one; coalesce turns the max of an empty
            // table into 0.
            FbCommand cmd = new FbCommand("select coalesce(max(id), 0) from for_cli");
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private List<ForCli> TransfomarEmLista(FbDataReader dr)
        {
            List<ForCli> lstRetorno = new List<ForCli>();
            while (dr.Read())
            {
                // Relies on a new ForCli already holding Endereco, its Municipio.Uf and
                // ContatoTelefonico, since they are written into and not created here.
                ForCli forCli = new ForCli();
                // Numeric columns throw on database nulls through Convert.ToInt32, while null text
                // columns become empty strings.
                forCli.ForCliId = Convert.ToInt32(dr["id"]);
                forCli.EmpresaId = Convert.ToInt32(dr["id_empresa"]);
                forCli.Codigo = dr["cd_for_cli"].ToString();
                forCli.RazaoSocial = dr["razao_social"].ToString();
                forCli.Cnpj = dr["cnpj"].ToString();
                forCli.InscricaoEstadual = dr["insc_estadual"].ToString();
                // The stored integer is cast straight back to EnumTipoInscricao without checking
                // that it names a member.
                forCli.TipoInscricao = (EnumTipoInscricao)Convert.ToInt32(dr["tp_for_cli"]);
                forCli.Endereco.Logradouro = dr["logradouro"].ToString();
                forCli.Endereco.Numero = dr["nr_logradouro"].ToString();
                forCli.Endereco.Complemento = dr["complemento"].ToString();
                forCli.Endereco.Bairro = dr["bairro"].ToString();
                forCli.Endereco.Cep = dr["cep"].ToString();
                forCli.Endereco.Municipio.NomeMunicipio = dr["municipio"].ToString();
                forCli.Endereco.Municipio.Uf.Sigla = dr["uf"].ToString();
                forCli.ContatoTelefonico.Ddd = dr["ddd"].ToString();
                forCli.ContatoTelefonico.Telefone = dr["telefone"].ToString();
                forCli.ContatoTelefonico.Ramal = dr["ramal"].ToString();
                forCli.ContatoTelefonico.Fax = dr["fax"].ToString();
                forCli.ContatoTelefonico.Celular = dr["celular"].ToString();
                forCli.Email = dr["email"].ToString();
                forCli.NumeroLogCadastro = dr["nr_log_cadastro"].ToString();
                lstRetorno.Add(forCli);
            }
            return lstRetorno;
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}

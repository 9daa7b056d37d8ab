/*
 * Stores Empresa records in the empresa table and reads them back into the nested Endereco,
 * Municipio and ContatoTelefonico objects. Every operation builds an FbCommand, opens a fresh
 * Cat17Context in a using block and runs there, so TransfomarEmLista maps the rows before the
 * connection closes. The st_cnpj column is written only in encrypted form, by Insert and
 * bloqueiaDesbloqueiaCnpj. On read it is decrypted and handed to EmpresaBll together with the CNPJ
 * to produce StatusCnpj. Update never touches st_cnpj or dt_cadastro.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Linq;
using ZalvoVio.abstracts;
using ZalvoVio.model;

namespace ZalvoVio.dao
{
    /// <summary>
    /// Classe responsavel para manipular dados no banco de dados
    /// </summary>
    public class EmpresaDao : AbstractDaoCadastroPadrao<Empresa>, IDisposable
    {
        /// <summary>
        /// Holds the context of the latest call; Dispose checks it for null because no operation
        /// may have run yet.
        /// </summary>
        private Cat17Context _db;

        public override string getSqlInsert()
        {
            // zenroren_id and cliente_id are written on insert but are left out of getSqlUpdate;
            // afterwards they change only through DefinirSerie.
            return "insert into empresa " +
                      "(dt_cadastro, " +
                      "razao_social, " +
                      "cnpj, " +
                      "insc_estadual, " +
                      "cnae, " +
                      "logradouro, " +
                      "nr_logradouro, " +
                      "complemento, " +
                      "bairro, " +
                      "cep, " +
                      "municipio, " +
                      "uf, " +
                      "telefone, " +
                      "fax, " +
                      "email, " +
                      "site, " +
                      "adota_lei, " +
                      "nm_responsavel, " +
                      "st_cnpj, cliente_id, " +
                      "zenroren_id ) " +
                       "values " +
                      "(@dt_cadastro, " +
                      "@razao_social, " +
                      "@cnpj, " +
                      "@insc_estadual, " +
                      "@cnae, " +
                      "@logradouro, " +
                      "@nr_logradouro, " +
                      "@complemento, " +
                      "@bairro, " +
                      "@cep, " +
                      "@municipio, " +
                      "@uf, " +
                      "@telefone, " +
                      "@fax, " +
                      "@email, " +
                      "@site, " +
                      "@adota_lei, " +
                      "@nm_responsavel, " +
                      "@st_cnpj, " +
                      "@cliente_id, " +
                      "@zenroren_id)";
        }

        public override string getSqlUpdate()
        {
            // All seventeen editable columns are overwritten from the object. An Empresa loaded by
            // GetById and then edited keeps its other data, while a newly built one would write
            // its defaults over them.
            return "update empresa set razao_social = @razao_social, " +
                                         "cnpj = @cnpj, " +
                                         "insc_estadual = @insc_estadual, " +
                                         "cnae = @cnae, " +
                                         "logradouro = @logradouro, " +
                                         "nr_logradouro = @nr_logradouro, " +
                                         "complemento = @complemento, " +
                                         "bairro = @bairro, " +
                                         "cep = @cep, " +
                                         "municipio = @municipio, " +
                                         "uf = @uf, " +
                                         "telefone = @telefone, " +
                                         "fax = @fax, " +
                                         "email = @email, " +
                                         "site = @site, " +
                                         "adota_lei = @adota_lei, " +
                                         "nm_responsavel = @nm_responsavel " +
                                   "where id = @id ";
        }

        public override string getSqlDelete()
        {
            return "delete from empresa where id = @id ";
        }

        public override string getSqlSelect()
        {
            // The column names listed here are the keys TransfomarEmLista reads, so adding a
            // column needs a matching change in both places.
            var cmm = "select " +
                           "e.id, " +
                           "e.dt_cadastro, " +
                           "e.razao_social, " +
                           "e.cnpj, " +
                           "e.insc_estadual, " +
                           "e.cnae, " +
                           "e.logradouro, " +
                           "e.nr_logradouro, " +
                           "e.complemento, " +
                           "e.bairro, " +
                           "e.cep, " +
                           "e.municipio, " +
                           "e.uf, " +
                           "e.telefone, " +
                           "e.fax, " +
                           "e.email, " +
                           "e.site, " +
                           "e.st_cnpj, " +
                           "e.adota_lei, " +
                           "e.nm_responsavel, " +
                           "e.zenroren_id, " +
                           "e.cliente_id " +
                      "from empresa e ";
            return cmm;
        }

        public override string getSqlOrderBy()
        {
            return " order by e.razao_social";
        }

        public override void Insert(Empresa obj)
        {
            var cmd = new FbCommand();
            cmd.CommandText = getSqlInsert();
            cmd.Parameters.AddWithValue("@dt_cadastro", obj.DataCadastro);
            cmd.Parameters.AddWithValue("@razao_social", obj.RazaoSocial);
            cmd.Parameters.AddWithValue("@cnpj", obj.Cnpj);
            cmd.Parameters.AddWithValue("@insc_estadual", obj.InscricaoEstadual);
            cmd.Parameters.AddWithValue("@cnae", obj.Cnae);
            // Address, city, state and phone values come from nested objects, so Endereco,
            // Municipio, Uf and ContatoTelefonico must all be non-null.
            cmd.Parameters.AddWithValue("@logradouro", obj.Endereco.Logradouro);
            cmd.Parameters.AddWithValue("@nr_logradouro", obj.Endereco.Numero);
            cmd.Parameters.AddWithValue("@complemento", obj.Endereco.Complemento);
            cmd.Parameters.AddWithValue("@bairro", obj.Endereco.Bairro);
            cmd.Parameters.AddWithValue("@cep", obj.Endereco.Cep);
            cmd.Parameters.AddWithValue("@municipio", obj.Endereco.Municipio.NomeMunicipio);
            cmd.Parameters.AddWithValue("@uf", obj.Endereco.Municipio.Uf.Sigla);
            cmd.Parameters.AddWithValue("@telefone", obj.ContatoTelefonico.Telefone);
            cmd.Parameters.AddWithValue("@fax", obj.ContatoTelefonico.Fax);
            cmd.Parameters.AddWithValue("@email", obj.Email);
            cmd.Parameters.AddWithValue("@site", obj.Site);
            cmd.Parameters.AddWithValue("@adota_lei", obj.AdotaLei);
            cmd.Parameters.AddWithValue("@nm_responsavel", obj.NomeResponsavel);
            // The status is stored as the encrypted text of StatusCnpj.ToString(), so the plain
            // status text is never written to the column.
            cmd.Parameters.AddWithValue("@st_cnpj", entity.Util.criptografar(obj.StatusCnpj.ToString()));            
            cmd.Parameters.AddWithValue("@cliente_id", obj.ClienteId);
            cmd.Parameters.AddWithValue("@zenroren_id", obj.ZenrorenId);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override void Update(Empresa obj)
        {
            var cmd = new FbCommand();
            cmd.CommandText = getSqlUpdate();
            cmd.Parameters.AddWithValue("@razao_social", obj.RazaoSocial);
            cmd.Parameters.AddWithValue("@cnpj", obj.Cnpj);
            cmd.Parameters.AddWithValue("@insc_estadual", obj.InscricaoEstadual);
            cmd.Parameters.AddWithValue("@cnae", obj.Cnae);
            cmd.Parameters.AddWithValue("@logradouro", obj.Endereco.Logradouro);
            cmd.Parameters.AddWithValue("@nr_logradouro", obj.Endereco.Numero);
            cmd.Parameters.AddWithValue("@complemento", obj.Endereco.Complemento);
            cmd.Parameters.AddWithValue("@bairro", obj.Endereco.Bairro);
            cmd.Parameters.AddWithValue("@cep", obj.Endereco.Cep);
            cmd.Parameters.AddWithValue("@municipio", obj.Endereco.Municipio.NomeMunicipio);
            cmd.Parameters.AddWithValue("@uf", obj.Endereco.Municipio.Uf.Sigla);
            cmd.Parameters.AddWithValue("@telefone", obj.ContatoTelefonico.Telefone);
            cmd.Parameters.AddWithValue("@fax", obj.ContatoTelefonico.Fax);
            cmd.Parameters.AddWithValue("@email", obj.Email);
            cmd.Parameters.AddWithValue("@site", obj.Site);
            cmd.Parameters.AddWithValue("@adota_lei", obj.AdotaLei);
            cmd.Parameters.AddWithValue("@nm_responsavel", obj.NomeResponsavel);
            // The id is added last, but parameters bind by name, so their order in the collection
            // does not matter.
            cmd.Parameters.AddWithValue("@id", obj.EmpresaId);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override void Delete(int idObj)
        {
            var cmd = new FbCommand();
            cmd.CommandText = getSqlDelete();
            cmd.Parameters.AddWithValue("@id", idObj);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public void DefinirSerie(int empresaId, int zenrorenId, int clienteId)
        {
            var cmd = new FbCommand();
            // Updates only the two identifiers of one row; no other column, st_cnpj included, is
            // touched.
            cmd.CommandText = "update empresa set zenroren_id = @zenroren_id, cliente_id = @cliente_id where id = @id";
            cmd.Parameters.AddWithValue("@zenroren_id", zenrorenId);
            cmd.Parameters.AddWithValue("@cliente_id", clienteId);
            cmd.Parameters.AddWithValue("@id", empresaId);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override Empresa GetById(int idObj)
        {
            // For idObj 3 the query ends in " where e.id = 3 order by e.razao_social"; null is
            // returned when nothing matches.
            string sqlFilter = string.Format(" where e.id = {0}", idObj);

            using (_db = new Cat17Context())
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + sqlFilter + getSqlOrderBy())).FirstOrDefault();
        }

        public override List<Empresa> Get(Empresa obj)
        {
            var cmd = new FbCommand();

            var sqlFilter = string.Empty;

            // A null filter returns every company, ordered by razao_social.
            if (obj != null)
            {
                if (obj.EmpresaId > 0)
                    sqlFilter += string.Format(sqlFilter == "" ? " where e.id = {0}" : " and e.id = {0}", obj.EmpresaId);
                if (!string.IsNullOrEmpty(obj.RazaoSocial))
                {
                    // The company name is matched as a substring by wrapping it in %.
                    sqlFilter += sqlFilter == "" ? " where e.razao_social like @razao_social" : " and e.razao_social like @razao_social";
                    cmd.Parameters.AddWithValue("@razao_social", "%" + obj.RazaoSocial + "%");
                }
                if (!string.IsNullOrEmpty(obj.Cnpj))
                {
                    sqlFilter += sqlFilter == "" ? " where e.cnpj like @cnpj" : " and e.cnpj like @cnpj";
                    // The CNPJ gets no added % wildcards, so like matches the exact text unless
                    // the caller supplies wildcards.
                    cmd.Parameters.AddWithValue("@cnpj", obj.Cnpj);
                }
            }
            
            using (_db = new Cat17Context())
            {
                cmd.CommandText = getSqlSelect() + sqlFilter + getSqlOrderBy();
                cmd.Connection = _db.ObterConexao();
                // Reading finishes inside the using block, before the context closes the
                // connection.
                return TransfomarEmLista(cmd.ExecuteReader());
            }
        }

        private List<Empresa> TransfomarEmLista(FbDataReader dr)
        {
            var lst = new List<Empresa>();

            while (dr.Read()){
                var obj = new Empresa();
                obj.EmpresaId = Convert.ToInt32(dr["id"]);
                obj.EmpresaId = Convert.ToInt32(dr["id"].ToString());
                // dt_cadastro goes through its string form, so converting it back relies on the
                // current culture parsing that text.
                obj.DataCadastro = Convert.ToDateTime(dr["dt_cadastro"].ToString());
                obj.RazaoSocial = dr["razao_social"].ToString();
                obj.Cnpj = dr["cnpj"].ToString();
                obj.InscricaoEstadual = dr["insc_estadual"].ToString();
                // The cnae, zenroren_id and cliente_id columns must hold integer text; an empty
                // value from a null column makes Convert.ToInt32 throw.
                obj.Cnae = Convert.ToInt32(dr["cnae"].ToString());
                obj.Endereco.Logradouro = dr["logradouro"].ToString();
                obj.Endereco.Numero = dr["nr_logradouro"].ToString();
                obj.Endereco.Complemento = dr["complemento"].ToString();
                obj.Endereco.Bairro = dr["bairro"].ToString();
                obj.Endereco.Cep = dr["cep"].ToString();
                obj.Endereco.Municipio.NomeMunicipio = dr["municipio"].ToString();
                obj.Endereco.Municipio.Uf.Sigla = dr["uf"].ToString();
                obj.ContatoTelefonico.Telefone = dr["telefone"].ToString();
                obj.ContatoTelefonico.Fax = dr["fax"].ToString();
                obj.Email = dr["email"].ToString();
                obj.Site = dr["site"].ToString();
                // Any stored text other than "0", including the empty text of a null column, maps
                // to enum value 1; "0" gives 0, while "1" or "S" gives 1.
                obj.AdotaLei = (enumerators.EnumSimNao)(dr["adota_lei"].ToString().Equals("0") ? 0 : 1);
                obj.NomeResponsavel = dr["nm_responsavel"].ToString();

                if (dr["st_cnpj"] != null || !string.IsNullOrEmpty(dr["st_cnpj"].ToString())){
                    // The stored text is decrypted and passed, together with the CNPJ, to
                    // EmpresaBll.getStatusCnpjAtivoInativo, which decides the status that is set.
                    obj.StatusCnpj = ZalvoVio.bll.EmpresaBll.getStatusCnpjAtivoInativo(entity.Util.descriptografar(dr["st_cnpj"].ToString()), obj.Cnpj);
                }

                obj.ZenrorenId = Convert.ToInt32(dr["zenroren_id"].ToString());
                obj.ClienteId = Convert.ToInt32(dr["cliente_id"].ToString());
                
                lst.Add(obj);
            }
            return lst;
        }

        public void bloqueiaDesbloqueiaCnpj(int idEmpresa, string cnpj, enumerators.EnumStatusAtivoInativo status)
        {
            var cmd = new FbCommand();
            cmd.CommandText = "update empresa set st_cnpj = @st_cnpj where id = @id ";
            // The encrypted text joins the enum's integer value and the CNPJ; for a status with
            // value 1 and CNPJ "123" the plaintext is "1123".
            cmd.Parameters.AddWithValue("@st_cnpj", entity.Util.criptografar((status.GetHashCode() + cnpj)));
            cmd.Parameters.AddWithValue("@id", idEmpresa);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public int RetornaUltimoIdInserido()
        {
            // GEN_ID with an increment of 0 reads the current value of GEN_EMPRESA_ID without
            // advancing it, and RDB$DATABASE has exactly one row, so one value comes back.
            string sql = "SELECT GEN_ID(GEN_EMPRESA_ID, 0) as ID FROM RDB$DATABASE";
            using (_db = new Cat17Context())
            {
                var dr = _db.ExecutarComandoComRetorno(sql);
                // -1 is returned only when no row can be read.
                if (dr.Read())
                    return int.Parse(dr["id"].ToString());
                else
                    return -1;
            }
        }
        
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }

    }
}

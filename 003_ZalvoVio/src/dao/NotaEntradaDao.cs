/*
 * Reads and writes incoming invoice notes (nf_entrada) and their item rows in a Firebird database.
 * Each database method opens its own Cat17Context, stores it in _db and disposes it in a finally
 * block. Bulk insertion first reserves a block of note ids from a database generator through
 * ObterNovoNfId. It then writes notes and items as formatted SQL inside one transaction, and the
 * single-note Insert goes through that same path. Queries build a where clause piece by piece and
 * append it to getSqlSelect, whose text depends on the strDistinct and joinDetalhes fields that
 * Get sets, before TransfomarEmLista maps rows to NotaEntrada objects.
 */
using ZalvoVio.abstracts;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace ZalvoVio.dao
{
    public class NotaEntradaDao : AbstractDaoCadastroPadrao<NotaEntrada>, IDisposable
    {
        /// <summary>
        /// Replaced by a new context at the start of each database method and disposed in that
        /// method's finally block, so it holds the context of the most recent call.
        /// </summary>
        private Cat17Context _db;
        /// <summary>
        /// Either empty or "distinct ". Get sets it, and getSqlSelect splices it right after
        /// "select ", so a product or CFOP filter lists each note once even when several of its
        /// items match.
        /// </summary>
        private string strDistinct = "";
        /// <summary>
        /// Either empty or the join to nf_entrada_itens. Get sets it when filtering by product or
        /// CFOP so the where clause can refer to the ei alias.
        /// </summary>
        private string joinDetalhes = "";

        // SQL para inserir o arquivo no banco
        public override string getSqlInsert()
        {
            // Placeholders are filled by string.Format in InsertMassa, so values are written into
            // the SQL text: the date and log number go inside quotes, the numeric ids do not.
            return "insert into nf_entrada (id, id_empresa, id_for_cli, serie, nr_nota, dt_emissao, nr_log_cadastro ) values ({0}, {1}, {2}, {3}, {4}, '{5}', '{6}'); ";
        }

        // SQL para atualizar o arquivo no banco
        public override string getSqlUpdate()
        {
            return "update nf_entrada set id_empresa = @id_empresa, id_for_cli = @id_for_cli, serie = @serie, nr_nota = @nr_nota, dt_emissao = @dt_emissao where id = @id ";
        }

        // SQL para excluir um arquivo no banco
        public override string getSqlDelete()
        {
            return "delete from nf_entrada";
        }

        // SQL para consultar um arquivo no banco
        public override string getSqlSelect()
        {
            // The text changes with strDistinct and joinDetalhes, so its result depends on the
            // last Get call. The for_cli id is aliased id_for_cli because TransfomarEmLista reads
            // it under that name.
            return "select " + strDistinct + "ne.id, ne.id_empresa, ne.serie, ne.nr_nota, ne.dt_emissao, ne.nr_log_cadastro, fc.id as id_for_cli, fc.razao_social, fc.cnpj, fc.insc_estadual from nf_entrada ne inner join for_cli fc on (fc.id = ne.id_for_cli) " + joinDetalhes;
        }

        // SQL para consultar um arquivo no banco
        public override string getSqlOrderBy()
        {
            return " order by ne.serie, ne.nr_nota, fc.razao_social";
        }

        // SQL para inserir o arquivo no banco
        public string SqlInsertItens
        {
            get
            {
                // Filled by string.Format like getSqlInsert. Decimal arguments must already use a
                // dot as decimal separator, which both callers ensure by replacing commas, e.g.
                // 12,5 becomes 12.5.
                return "insert into nf_entrada_itens (id_nf_entrada, id_produto, id_cfop, vl_base_calc_st, vl_base_op_propria, qtd_produto ) values ({0}, {1}, {2}, {3}, {4}, {5}); ";
            }
        }

        // Insere por inteiro para conseguir inserir mais rapido os dados (importação)
        // Inserir os itens da nota e os produtos e para cada produto insere os arquivos dependentes
        public void InsertMassa(List<NotaEntrada> lstObj)
        {
            // Reserva no gerador de id do banco um id para cada nota
            long idObj = ObterNovoNfId(lstObj.Count) - lstObj.Count;  // - Count Por que o gerador retorna o último id reservado
            string sqlInsert = string.Empty;
            string sqlInsertItem = string.Empty;

            // One command and one transaction are reused for every note and item statement, so all
            // rows of the batch are committed together.
            FbCommand cmd = new FbCommand();
            FbTransaction fbTransaction = null;
            _db = new Cat17Context();
            try
            {
                FbConnection fbConexao = _db.ObterConexao();
                fbTransaction = fbConexao.BeginTransaction("SampleTransaction");

                cmd.Connection = fbConexao;
                cmd.Transaction = fbTransaction;
                // Percorre a lista inserindo as Notas e Itens no banco
                foreach (var item in lstObj)
                {
                    // Worked example: for three notes with the generator at 10, ObterNovoNfId
                    // returns 13 and idObj starts at 10. Each note is incremented before it is
                    // written, so the notes receive 11, 12 and 13.
                    idObj += 1;
                    // Cria a query para inserir a nota corrente na tabela
                    sqlInsert = string.Format(getSqlInsert(), new object[]{
                        idObj.ToString(),
                        item.EmpresaId,
                        item.ForCli.ForCliId,
                        item.Serie,
                        item.Numero,
                        item.DataEmissao.ToString("dd.MM.yyyy"),
                        item.NumeroLogCadastro?.Replace("'", "''")
                        });
                    // Insere a Notas na tabela
                    cmd.CommandText = sqlInsert;
                    // The note row goes in before its items because each item row stores idObj as
                    // id_nf_entrada.
                    cmd.ExecuteNonQuery();

                    // Items are written with the id just given to their note, not with any note id
                    // carried by the item objects.
                    foreach (var itemIt in item.Itens)
                    {
                        // Cria a query para inserir o item da nota corrente na tabela
                        sqlInsertItem = string.Format(SqlInsertItens, new object[]{
                            idObj.ToString(),
                            itemIt.Produto.ProdutoId,
                            itemIt.Cfop.CfopId,
                            itemIt.ValorBaseCalcSt.ToString().Replace(",","."),
                            itemIt.ValorBaseOpPropria.ToString().Replace(",", "."),
                            itemIt.QuantidadeProduto.ToString().Replace(",", ".")
                            });
                        // Insere os itens da nota na tabela
                        cmd.CommandText = sqlInsertItem;
                        cmd.ExecuteNonQuery();
                    }
                }
                // Commit runs once, after every note and item statement succeeded. An exception
                // anywhere skips it and goes straight to the finally block.
                cmd.Transaction.Commit();

            }
            finally
            {
                _db?.Dispose();
            }
        }

        // Atualiza por inteiro para conseguir atualizar mais rapido os dados
        // Atualiza os itens da nota e os produtos e para cada produto atualiza os arquivos dependente (sem a nota)
        public void UpdateMassa(List<NotaEntrada> lstObj)
        {
            string sqlInsertItem = string.Empty;
            FbCommand cmd = new FbCommand();
            FbTransaction fbTransaction = null;
            _db = new Cat17Context();
            try
            {
                FbConnection fbConexao = _db.ObterConexao();
                fbTransaction = fbConexao.BeginTransaction("SampleTransaction");

                cmd.Connection = fbConexao;
                cmd.Transaction = fbTransaction;
                // Percorre a lista inserindo os Itens das Notas no banco
                foreach (var item in lstObj)
                {
                    // Only item rows are inserted: nf_entrada rows are left untouched and existing
                    // items of those notes are not removed. Each item's NotaEntrada must therefore
                    // already hold the saved note id.
                    foreach (var itemIt in item.Itens)
                    {
                        // Cria a query para inserir o item da nota corrente na tabela
                        sqlInsertItem = string.Format(SqlInsertItens, new object[]{
                            itemIt.NotaEntrada.NfEntradaId,
                            itemIt.Produto.ProdutoId,
                            itemIt.Cfop.CfopId,
                            itemIt.ValorBaseCalcSt.ToString().Replace(",","."),
                            itemIt.ValorBaseOpPropria.ToString().Replace(",", "."),
                            itemIt.QuantidadeProduto.ToString().Replace(",", ".")
                            });

                        // Insere os itens da nota na tabela
                        cmd.CommandText = sqlInsertItem;
                        cmd.ExecuteNonQuery();
                    }
                }
                // As in InsertMassa, every item of every note is committed in one transaction.
                cmd.Transaction.Commit();
            }
            finally
            {
                _db?.Dispose();
            }
        }

        public override void Insert(NotaEntrada obj)
        {
            List<NotaEntrada> lstNotaEntrada = new List<NotaEntrada>();
            lstNotaEntrada.Add(obj);
            // Wrapping the note in a one-element list makes InsertMassa reserve exactly one
            // generator id and write the note together with its items.
            InsertMassa(lstNotaEntrada);
        }

        public override void Update(NotaEntrada obj)
        {
            NfEntradaItensBll _nfEntradaItensBll = new NfEntradaItensBll();

            FbCommand cmd = new FbCommand();
            FbTransaction fbTransaction = null;
            // Parameters are bound before any connection exists. The same command, later carrying
            // the transaction, is also handed to the item business layer.
            cmd.CommandText = getSqlUpdate();
            cmd.Parameters.AddWithValue("@id_empresa", obj.EmpresaId);
            cmd.Parameters.AddWithValue("@id_for_cli", obj.ForCli.ForCliId);
            cmd.Parameters.AddWithValue("@serie", obj.Serie);
            cmd.Parameters.AddWithValue("@nr_nota", obj.Numero);
            cmd.Parameters.AddWithValue("@dt_emissao", obj.DataEmissao);
            cmd.Parameters.AddWithValue("@id", obj.NfEntradaId);
            try
            {
                _db = new Cat17Context();
                try
                {
                    FbConnection fbConexao = _db.ObterConexao();
                    fbTransaction = fbConexao.BeginTransaction("SampleTransaction");

                    cmd.Connection = fbConexao;
                    cmd.Transaction = fbTransaction;
                    // The note header is updated first. Its items are then replaced wholesale on
                    // the same command and transaction, so header and items commit or roll back
                    // together.
                    cmd.ExecuteNonQuery();

                    // excluir todos itens da nota
                    _nfEntradaItensBll.excluirTodosItensNf(cmd, obj.NfEntradaId);
                    // Insertion follows deletion so the note ends up with exactly the items in
                    // obj.Itens.
                    _nfEntradaItensBll.incluir(obj.Itens, cmd, obj.NfEntradaId);

                    cmd.Transaction.Commit();
                }
                catch
                {
                    // Rolled back here, while the connection is still open.
                    fbTransaction?.Rollback();
                    // Rethrowing after the rollback lets the outer handlers below wrap the error.
                    throw;
                }
                finally
                {
                    _db?.Dispose();
                }
            }
            catch (FbException ex)
            {
                // Firebird errors are rethrown as a plain Exception carrying the full ToString
                // text, stack trace included, so callers cannot catch FbException by type.
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure keeps only its message; the original exception type and stack
                // are not kept.
                throw new Exception(ex.Message);
            }
        }

        public override void Delete(int idObj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlDelete() + " where id = @id";
            cmd.Parameters.AddWithValue("@id", idObj);
            try
            {
                _db = new Cat17Context();
                cmd.Connection = _db.ObterConexao();
                // Deletes only the nf_entrada row with this id; no statement is issued here for
                // its nf_entrada_itens rows.
                cmd.ExecuteNonQuery();
            }
            finally
            {
                _db?.Dispose();
            }
        }

        /// <summary>
        /// Removes every note stored with this import log number, however many there are.
        /// </summary>
        public bool Delete(string NrLogCadastro)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlDelete() + " where nr_log_cadastro = @nr_log_cadastro";
            cmd.Parameters.AddWithValue("@nr_log_cadastro", NrLogCadastro);
            try
            {
                _db = new Cat17Context();
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                _db?.Dispose();
            }
            // Returns true whenever the statement ran, including when no note matched; failures
            // arrive as exceptions instead.
            return true;
        }

        public override NotaEntrada GetById(int idObj)
        {
            //formatar where
            string where = string.Format(" where ne.id = {0}", idObj);

            FbDataReader dr;
            try
            {
                _db = new Cat17Context();
                // FirstOrDefault yields null when no note has this id.
                dr = _db.ExecutarComandoComRetorno(getSqlSelect() + where + getSqlOrderBy());
                return TransfomarEmLista(dr).FirstOrDefault();
            }
            finally
            {
                _db?.Dispose();
            }
        }

        public override List<NotaEntrada> Get(NotaEntrada obj)
        {
            FbDataReader dr;
            string where = string.Empty;
            // Resetting both fields makes each call start from the plain select. They are set
            // again only if a product or CFOP filter is given.
            strDistinct = string.Empty;
            joinDetalhes = string.Empty;

            // A null filter skips every field test, leaving only the company condition added at
            // the end. Each condition appends " where " if nothing was added yet and " and "
            // otherwise, so the tests can run in any order.
            if (obj != null)
            {
                // Se houver o identificador únido
                if (obj.NfEntradaId > 0)
                    where += String.Format((where == "" ? " where ne.id = {0}" : " and ne.id = {0}"), obj.NfEntradaId);
                // Se houver o campo codigo
                if(obj.Numero > 0)
                    where += String.Format((where == "" ? " where ne.nr_nota = {0}" : " and ne.nr_nota = {0}"), obj.Numero);
                // se Houver o identificador da empresa
                if (obj.EmpresaId > 0)
                    where += String.Format((where == "" ? " where ne.id_empresa = {0}" : " and ne.id_empresa = {0}"), obj.EmpresaId);
                // Se o campo data emissao  final foi passado parametro
                if (obj.dataEmissaoFinal != null)
                    where += String.Format((where == "" ? " where ne.dt_emissao between '{0:dd.MM.yyyy}' and '{1:dd.MM.yyyy}'" : " and ne.dt_emissao between '{0:dd.MM.yyyy}' and '{1:dd.MM.yyyy}'"), obj.DataEmissao, obj.dataEmissaoFinal);
                // Se houver o campo id do fornecedor/cliente
                if (obj.ForCli.ForCliId > 0)
                    where += String.Format((where == "" ? " where fc.id = {0}" : " and fc.id = {0}"), obj.ForCli.ForCliId);
                // Se houver o campo codigo do fornecedor/cliente
                if (!String.IsNullOrEmpty(obj.ForCli.Codigo))
                    where += String.Format((where == "" ? " where fc.cd_for_cli = '{0}'" : " and fc.cd_for_cli = '{0}'"), obj.ForCli.Codigo.Replace("'", "''"));
                // Se houver o campo CPF/CNPJ do fornecedor/cliente
                if (!String.IsNullOrEmpty(obj.ForCli.Cnpj))
                    where += String.Format((where == "" ? " where fc.cnpj = '{0}'" : " and fc.cnpj = '{0}'"), obj.ForCli.Cnpj.Replace("'", "''"));
                // Se houver o campo RAZAO SOCIAL do fornecedor/cliente
                if (!String.IsNullOrEmpty(obj.ForCli.RazaoSocial))
                    where += String.Format((where == "" ? " where fc.razao_social like '%{0}%'" : " and fc.razao_social like '%{0}%'"), obj.ForCli.RazaoSocial.Replace("'", "''"));
                // SE FOR BUSCAR PRODUTO
                if (obj.produto.ProdutoId > 0)
                {
                    // The join to items yields one row per matching item. Distinct collapses them
                    // back to one row per note, so a note with three items of this product is
                    // listed once.
                    strDistinct = "distinct ";
                    joinDetalhes = "inner join nf_entrada_itens ei on (ei.id_nf_entrada = ne.id) ";
                    where += String.Format((where == "" ? " where ei.id_produto = {0}" : " and ei.id_produto  = {0}"), obj.produto.ProdutoId);
                }
                // FOR BUSCAR CFOP
                if (obj.cfop.CfopId > 0)
                {
                    // The join is added only once when both product and CFOP are filtered, and
                    // both conditions then apply to the same item row.
                    if(String.IsNullOrEmpty(strDistinct))
                    {
                        strDistinct = "distinct ";
                        joinDetalhes = "inner join nf_entrada_itens ei on (ei.id_nf_entrada = ne.id) ";
                    }
                    where += String.Format((where == "" ? " where ei.id_cfop = {0}" : " and ei.id_cfop  = {0}"), obj.cfop.CfopId);
                }
            }
            // Filtro periodo da tela                  
            if (obj != null && obj.filtroPeriodoPesquisa != EnumFiltroPeriodoPesquisa.Todos)
            {
                if (obj.filtroPeriodoPesquisa == EnumFiltroPeriodoPesquisa.Ano)
                {
                    where += string.Format((where == "" ? " where extract(year from ne.dt_emissao) = {0}" : " and extract(year from ne.dt_emissao) = {0}"), PeriodoSelecionado.Ano);
                }
                else if(obj.filtroPeriodoPesquisa == EnumFiltroPeriodoPesquisa.Mes)
                {
                    where += string.Format((where == "" ? " where extract(year from ne.dt_emissao) = {0}" : " and extract(year from ne.dt_emissao) = {0}"), PeriodoSelecionado.Ano);
                    where += string.Format((where == "" ? " where extract(month from ne.dt_emissao) = {0}" : " and extract(month from ne.dt_emissao) = {0}"), (int)PeriodoSelecionado.Mes);
                }
            }
            // Filtro Empresa Selecionada
            where += string.Format((where == "" ? " where ne.id_empresa = {0}" : " and ne.id_empresa = {0}"), PeriodoSelecionado.EmpresaId);
            // Pesquisa na tabela de notas com os campos da tela
            try
            {
                // The company condition above is appended unconditionally, so results are limited
                // to PeriodoSelecionado.EmpresaId. A filter EmpresaId different from it returns no
                // rows.
                _db = new Cat17Context();
                dr = _db.ExecutarComandoComRetorno(getSqlSelect() + where + getSqlOrderBy());
                return TransfomarEmLista(dr);
            }
            finally
            {
                _db?.Dispose();
            }
        }

        // Transforma o resultado da query em objeto
        private List<NotaEntrada> TransfomarEmLista(FbDataReader dr)
        {
            List<NotaEntrada> lstObjs = new List<NotaEntrada>();
            while (dr.Read())
            {
                NotaEntrada obj = new NotaEntrada();
                // Maps columns by name, and each converted column must hold a non-null value for
                // Convert to succeed. The supplier fields below are written into the ForCli object
                // the new note already holds.
                obj = new NotaEntrada
                {
                    NfEntradaId = Convert.ToInt32(dr["id"]),
                    EmpresaId = Convert.ToInt32(dr["id_empresa"]),
                    Serie = Convert.ToDecimal(dr["serie"]),
                    Numero = Convert.ToDecimal(dr["nr_nota"]),
                    DataEmissao = Convert.ToDateTime(dr["dt_emissao"]),
                    NumeroLogCadastro = dr["nr_log_cadastro"].ToString()

                };
                obj.ForCli.ForCliId = Convert.ToInt32(dr["id_for_cli"]);
                obj.ForCli.RazaoSocial = dr["razao_social"].ToString();
                obj.ForCli.Cnpj = dr["cnpj"].ToString();
                obj.ForCli.InscricaoEstadual = dr["insc_estadual"].ToString();

                lstObjs.Add(obj);
            }
            return lstObjs;
        }

        // Reserva a quantidade de Ids de nota e obtem o último deles
        public long ObterNovoNfId(int quantidade)
        {
            // GEN_ID advances the Firebird generator by the requested amount in one step and
            // returns the new value, the last id of the reserved block. RDB$DATABASE serves as a
            // one-row table to evaluate it.
            FbCommand cmd = new FbCommand("SELECT GEN_ID(GEN_NF_ENTRADA_ID, CAST(@quantidade AS INTEGER)) as ID FROM RDB$DATABASE");
            cmd.Parameters.AddWithValue("@quantidade", quantidade);

            try
            {
                _db = new Cat17Context();
                cmd.Connection = _db.ObterConexao();
                // Returns -1 when no row is read; the id is parsed as int before being widened to
                // long.
                var fbDataReader = cmd.ExecuteReader();
                // Retorna o numero
                if (fbDataReader.Read())
                    return int.Parse(fbDataReader["id"].ToString());
                else
                    return -1;
            }
            finally
            {
                _db?.Dispose();
            }
        }

        public void Dispose()
        {
            // Disposes the context left in _db by the last method called.
            _db.Dispose();
        }

    }
}

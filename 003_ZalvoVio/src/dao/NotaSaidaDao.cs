/*
 * Reads and writes outgoing invoices (nf_saida) and their item rows (nf_saida_itens) in a Firebird
 * database, and each method opens its own Cat17Context to get a connection. Inserts build SQL text
 * by filling string.Format templates, while Update, Delete and the id reservation use named
 * parameters. Bulk insertion first reserves a block of ids from the GEN_NF_SAIDA_ID generator,
 * then writes every note and its items inside one transaction. Every query shares one select from
 * getSqlSelect, whose DISTINCT prefix and item join are fields set by Get, and TransfomarEmLista
 * maps the returned rows to NotaSaida objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;
using ZalvoVio.abstracts;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.bll;

namespace ZalvoVio.dao
{
    public class NotaSaidaDao : AbstractDaoCadastroPadrao<NotaSaida>, IDisposable
    {
        /// <summary>
        /// Every method reassigns this field in its own using block, so it holds the context of the
        /// most recent call, and Dispose acts on that one.
        /// </summary>
        private Cat17Context _db;
        /// <summary>
        /// Both start empty and are read by getSqlSelect; Get sets them when it filters by product
        /// or CFOP, and GetById and VerificaSeExisteNotaFiscalSaidaPorReducaoZId reuse whatever
        /// values the last Get call left.
        /// </summary>
        private string strDistinct = "";
        private string joinDetalhes = "";

        public override string getSqlInsert()
        {
            // Positional template: only {5} (date) and {6} (log number) are wrapped in quotes, and
            // the rest go in as bare values, so callers must pass the date as dd.MM.yyyy and the
            // log number with its quotes doubled.
            return "insert into nf_saida (id, id_empresa, id_for_cli, serie, nr_nota, dt_emissao, nr_log_cadastro ," +
                    "id_reducao_z, especie ) values ({0}, {1}, {2}, {3}, {4}, '{5}', '{6}', {7}, {8}); ";
        }

        public override string getSqlUpdate()
        {
            return "update nf_saida set " +
                   "id_empresa = @id_empresa, id_for_cli = @id_for_cli, serie = @serie, nr_nota = @nr_nota, dt_emissao = @dt_emissao " +
                   "where id = @id ";
        }

        public override string getSqlDelete()
        {
            return "delete from nf_saida where id = @id ";
        }

        public override string getSqlSelect()
        {
            // The join to for_cli is inner, so a note with no matching for_cli row is not
            // returned; id_for_cli is read from fc.id, which the join makes equal to
            // ns.id_for_cli.
            return "select " + strDistinct + "ns.id, ns.id_empresa, ns.serie, ns.nr_nota, ns.dt_emissao, ns.nr_log_cadastro, ns.id_reducao_z, ns.especie, " +
                   "fc.id as id_for_cli, fc.razao_social, fc.cnpj, fc.insc_estadual " +
                   "from nf_saida ns " +
                   "inner join for_cli fc on (fc.id = ns.id_for_cli) " + joinDetalhes;
        }

        public override string getSqlOrderBy()
        {
            // Rows come back grouped by client id, then by series and note number.
            return " order by fc.id, ns.serie, ns.nr_nota";
        }

        public string SqlInsertItens
        {
            get
            {
                // Every value is inserted unquoted, so the two decimals must already use a point
                // as the decimal separator.
                return
                    "insert into nf_saida_itens (id_nf_saida, id_produto, id_cfop, vl_base_calculo_saida, qtd_produto ) " +
                    "values ({0}, {1}, {2}, {3}, {4}); ";
            }
        }

        private static string EscaparAspas(string valor)
        {
            // Doubles each single quote so the text fits inside a quoted SQL literal, e.g. d'agua
            // becomes d''agua; null stays null, which string.Format writes as empty text.
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Insere as notas de saida em uma única trasacao
        /// </summary>
        /// <param name="lstObj"></param>
        public void InsertMassa(List<NotaSaida> lstObj)
        {
            long notaSaidaId = 0;

            // ObterNovoNfId returns the generator value after the reservation, so subtracting the
            // count gives the value just before it. Example: generator at 100 and 3 notes gives
            // 103 - 3 = 100, and the loop then writes ids 101, 102 and 103.
            notaSaidaId = ObterNovoNfId(lstObj.Count) - lstObj.Count;

            using (_db = new Cat17Context())
            {
                var cmd = new FbCommand();
                FbTransaction transaction = null;
                string sql = string.Empty;
                string sqlItens = string.Empty;

                try
                {
                    FbConnection connection = _db.ObterConexao();

                    // The transaction is attached to the command, so every ExecuteNonQuery below
                    // runs inside it.
                    transaction = connection.BeginTransaction("SampleTransaction");
                    cmd.Connection = connection;
                    cmd.Transaction = transaction;

                    foreach (var item in lstObj)
                    {
                        notaSaidaId = notaSaidaId + 1;

                        // item.ForCli and item.ReducaoZ are dereferenced here, so both must be set
                        // on every note; Especie is written as its integer value.
                        sql = string.Format(getSqlInsert(), notaSaidaId, item.EmpresaId, item.ForCli.ForCliId,
                                            item.Serie, item.NumeroNota, item.DataEmissao.ToString("dd.MM.yyyy"),
                                            EscaparAspas(item.NumeroLogCadastro), item.ReducaoZ.ReducaoZId, (int)item.Especie);

                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();

                        foreach (var itemNfSaida in item.Itens)
                        {
                            // ToString uses the current culture, and Replace turns a decimal comma
                            // into a point, e.g. 12,50 becomes 12.50. Each item reuses the id just
                            // given to its parent note.
                            sqlItens = string.Format(SqlInsertItens, notaSaidaId, itemNfSaida.Produto.ProdutoId,
                                                     itemNfSaida.Cfop.CfopId,
                                                     itemNfSaida.ValorBaseCalculoSaida.ToString().Replace(",", "."),
                                                     itemNfSaida.QuantidadeProduto.ToString().Replace(",", "."));
                            cmd.CommandText = sqlItens;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Commit runs only after every note and item statement has executed.
                    cmd.Transaction.Commit();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Atualiza as Nota Fiscal de Saida e Nota Fiscal de Saida Itens em uma
        /// unica transacao.
        /// </summary>
        /// <param name="lstObj"></param>
        public void UpdateMassa(List<NotaSaida> lstObj)
        {
            // Only item rows are written here, through the item insert template; the nf_saida rows
            // themselves are not changed.
            using (_db = new Cat17Context())
            {
                var cmd = new FbCommand();
                FbTransaction transaction = null;
                string sql = string.Empty;

                try
                {
                    FbConnection connection = _db.ObterConexao();

                    transaction = connection.BeginTransaction("SampleTransaction");
                    cmd.Connection = connection;
                    cmd.Transaction = transaction;

                    foreach (var item in lstObj)
                    {
                        foreach (var itemNfSaida in item.Itens)
                        {
                            // The note id comes from each item's own NotaSaida reference, so that
                            // reference and its id must be set.
                            sql = string.Format(SqlInsertItens, itemNfSaida.NotaSaida.NotaSaidaId,
                                                itemNfSaida.Produto.ProdutoId,
                                                itemNfSaida.Cfop.CfopId,
                                                itemNfSaida.ValorBaseCalculoSaida.ToString().Replace(",", "."),
                                                itemNfSaida.QuantidadeProduto.ToString().Replace(",", "."));
                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    cmd.Transaction.Commit();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// A single note goes through the bulk path, so it reserves exactly one generator id and
        /// uses the same transaction flow.
        /// </summary>
        public override void Insert(NotaSaida obj)
        {
            List<NotaSaida> lstObj = new List<NotaSaida>();

            lstObj.Add(obj);

            InsertMassa(lstObj);
        }

        /// <summary>
        /// Parameters are bound before any connection exists; the same command is later handed to
        /// NfSaidaItensBll so its work joins this transaction.
        /// </summary>
        public override void Update(NotaSaida obj)
        {
            NfSaidaItensBll nfSaidaItemBll = new NfSaidaItensBll();
            var cmd = new FbCommand();
            FbTransaction transaction = null;

            cmd.CommandText = getSqlUpdate();
            cmd.Parameters.AddWithValue("@id_empresa", obj.EmpresaId);
            cmd.Parameters.AddWithValue("@id_for_cli", obj.ForCli.ForCliId);
            cmd.Parameters.AddWithValue("@serie", obj.Serie);
            cmd.Parameters.AddWithValue("@nr_nota", obj.NumeroNota);
            cmd.Parameters.AddWithValue("@dt_emissao", obj.DataEmissao);
            cmd.Parameters.AddWithValue("@id", obj.NotaSaidaId);

            try
            {
                using (_db = new Cat17Context())
                {
                    FbConnection connection = _db.ObterConexao();
                    try
                    {
                        transaction = connection.BeginTransaction("SampleTransaction");
                        cmd.Connection = connection;
                        cmd.Transaction = transaction;

                        cmd.Connection = connection;
                        cmd.ExecuteNonQuery();

                        // Items are replaced rather than merged: all existing item rows of the
                        // note are deleted first, then the current obj.Itens list is inserted,
                        // both through cmd and so within the same transaction.
                        nfSaidaItemBll.excluirTodosItensNf(cmd, obj.NotaSaidaId);
                        nfSaidaItemBll.incluir(obj.Itens, cmd, obj.NotaSaidaId);

                        transaction.Commit();
                    }
                    catch
                    {
                        // Rolled back here, while the connection is still open.
                        transaction?.Rollback();
                        throw;
                    }
                }
            }
            catch (FbException ex)
            {
                // Outer handlers rethrow as a plain Exception: Firebird errors keep their full
                // ToString text, while other errors keep only their message.
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public override void Delete(int idObj)
        {
            var cmd = new FbCommand();

            cmd.CommandText = getSqlDelete();
            cmd.Parameters.AddWithValue("@id", idObj);

            using (_db = new Cat17Context())
            {
                // No transaction is set on this command here.
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Exclui as notas de saida de acordo com o campo numero de log
        /// de cadastro.
        /// </summary>
        /// <param name="nrLogCadastro"></param>
        /// <returns></returns>
        public bool Delete(string nrLogCadastro)
        {
            var cmd = new FbCommand();

            // Removes every note whose log number matches, so one call can delete many notes.
            cmd.CommandText = "delete from nf_saida where nr_log_cadastro = @nr_log_cadastro";
            cmd.Parameters.AddWithValue("@nr_log_cadastro", nrLogCadastro);

            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }

            // Returns true whenever the delete does not throw, even if no row matched.
            return true;
        }

        public override NotaSaida GetById(int idObj)
        {            
            // FirstOrDefault below yields null when no note has this id.
            string strWhere = string.Format(" where ns.id = {0}", idObj);
                        
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + strWhere +
                                                                        getSqlOrderBy())).FirstOrDefault();
            }
        }

        public override List<NotaSaida> Get(NotaSaida obj)
        {
            string strWhere = string.Empty;
            // Resetting both fields keeps a product or CFOP join from an earlier call out of this
            // query.
            strDistinct = string.Empty;
            joinDetalhes = string.Empty;

            if (obj != null)
            {
                if (obj.NotaSaidaId > 0)
                {
                    // Each filter adds " where " if it is the first condition and " and "
                    // otherwise, so the filters can be present in any combination.
                    strWhere += string.Format(strWhere == "" ? " where ns.id = {0}" : " and ns.id = {0}", obj.NotaSaidaId);
                }
                if (obj.NumeroNota > 0)
                {
                    strWhere += string.Format(strWhere == "" ? " where ns.nr_nota = {0}" : " and ns.nr_nota = {0}",
                                              obj.NumeroNota);
                }
                if (obj.EmpresaId > 0)
                {
                    strWhere += string.Format(strWhere == "" ? " where ns.id_empresa = {0}" : " and ns.id_empresa = {0}",
                                              obj.EmpresaId);
                }
                if (obj.dtEmissaoFinal.HasValue)
                {
                    // The range runs only when dtEmissaoFinal is set, from DataEmissao to
                    // dtEmissaoFinal, and between includes both ends.
                    strWhere += string.Format(strWhere == "" ? " where ns.dt_emissao between '{0:dd.MM.yyyy}' and '{1:dd.MM.yyyy}'" : 
                                              " and ns.dt_emissao between '{0:dd.MM.yyyy}' and '{1:dd.MM.yyyy}'",
                                              obj.DataEmissao, obj.dtEmissaoFinal);
                }
                if (obj.ForCli.ForCliId > 0)
                {
                    strWhere += string.Format(strWhere == "" ? " where fc.id = {0}" : " and fc.id = {0}",
                                              obj.ForCli.ForCliId);
                }
                if(!string.IsNullOrEmpty(obj.ForCli.Codigo))
                {
                    strWhere += string.Format(strWhere == "" ? " where fc.cd_for_cli = '{0}'" : " and fc.cd_for_cli = '{0}'",
                                              EscaparAspas(obj.ForCli.Codigo));
                }
                if (!string.IsNullOrEmpty(obj.ForCli.Cnpj))
                {
                    strWhere += string.Format(strWhere == "" ? " where fc.cnpj = '{0}'" : " and fc.cnpj = '{0}'",
                                              EscaparAspas(obj.ForCli.Cnpj));
                }
                if (!string.IsNullOrEmpty(obj.ForCli.RazaoSocial))
                {
                    strWhere += string.Format(strWhere == "" ? " where fc.razao_social like '%{0}%'" : " and fc.razao_social like '%{0}%'",
                                              EscaparAspas(obj.ForCli.RazaoSocial));
                }
                if(obj.produto.ProdutoId > 0)
                {
                    // The item join returns one row per matching item, so distinct collapses a
                    // note with several matching items into a single row.
                    strDistinct = "distinct ";
                    joinDetalhes = "inner join nf_saida_itens si on (si.id_nf_saida = ns.id) ";
                    strWhere += string.Format(strWhere == "" ? " where si.id_produto = {0}" : 
                                              " and si.id_produto  = {0}",
                                              obj.produto.ProdutoId);
                }
                if(obj.cfop.CfopId > 0)
                {
                    // If the product filter already added the join, it is not added a second time
                    // and only the CFOP condition is appended.
                    if(string.IsNullOrEmpty(strDistinct))
                    {
                        strDistinct = "distinct ";
                        joinDetalhes = "inner join nf_saida_itens si on (si.id_nf_saida = ns.id) ";
                    }
                    strWhere += string.Format(strWhere == "" ? " where si.id_cfop = {0}" :
                                              " and si.id_cfop  = {0}",
                                              obj.cfop.CfopId);
                }
            }

            // Year and month come from PeriodoSelecionado, not from obj; the Mes option adds both
            // a year and a month condition.
            if (obj != null && obj.filtroPeriodoPesquisa != EnumFiltroPeriodoPesquisa.Todos)
            {
                if (obj.filtroPeriodoPesquisa == EnumFiltroPeriodoPesquisa.Ano)
                {
                    strWhere += string.Format(strWhere == "" ? " where extract(year from ns.dt_emissao) = {0}" :
                                                  " and extract(year from ns.dt_emissao) = {0}",
                                                  PeriodoSelecionado.Ano);
                }
                else if (obj.filtroPeriodoPesquisa == EnumFiltroPeriodoPesquisa.Mes)
                {
                    strWhere += string.Format(strWhere == "" ? " where extract(year from ns.dt_emissao) = {0}" :
                                              " and extract(year from ns.dt_emissao) = {0}",
                                              PeriodoSelecionado.Ano);

                    strWhere += string.Format(strWhere == "" ? " where extract(month from ns.dt_emissao) = {0}" :
                                              " and extract(month from ns.dt_emissao) = {0}",
                                              PeriodoSelecionado.Mes.GetHashCode());
                }
            }

            
            // Fixando o where da empresa para corrigir a duplicidade ao exibir 
            // as notas no sistema devido ao range das datas
            strWhere += string.Format(strWhere == "" ? " where ns.id_empresa = {0}" : " and ns.id_empresa = {0}",
                                              PeriodoSelecionado.EmpresaId);
                                              
            // The company condition above is appended even when obj is null, so every result is
            // limited to PeriodoSelecionado.EmpresaId.
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + strWhere +
                                                                        getSqlOrderBy()));
            }
        }

        /// <summary>
        /// Valida a existência de notas de saída a partir da id de redução z
        /// </summary>
        /// <param name="reducaoZId"></param>        
        public bool VerificaSeExisteNotaFiscalSaidaPorReducaoZId(int reducaoZId)
        {
            string strWhere = string.Format(" where ns.id_reducao_z = {0}", reducaoZId);

            using (_db = new Cat17Context())
            {
                // Loads and maps every matching row, then checks whether the list has any.
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + strWhere + getSqlOrderBy())).Count() > 0;
            }
        }
        
        /// <summary>
        /// Reads columns by the aliases in getSqlSelect, so a column renamed there must be renamed
        /// here too.
        /// </summary>
        private List<NotaSaida> TransfomarEmLista(FbDataReader dr)
        {
            List<NotaSaida> lstNotaSaida = new List<NotaSaida>();

            while (dr.Read())
            {
                EnumEspecie especie;
                var notaSaida = new NotaSaida();

                notaSaida = new NotaSaida();
                notaSaida.NotaSaidaId = Convert.ToInt32(dr["id"]);
                notaSaida.EmpresaId = Convert.ToInt32(dr["id_empresa"]);
                notaSaida.Serie = Convert.ToDecimal(dr["serie"]);
                notaSaida.NumeroNota = Convert.ToDecimal(dr["nr_nota"]);
                notaSaida.DataEmissao = Convert.ToDateTime(dr["dt_emissao"]);
                notaSaida.NumeroLogCadastro = dr["nr_log_cadastro"].ToString();
                // Relies on NotaSaida creating its ReducaoZ and ForCli objects, since they are
                // assigned into without being created here.
                notaSaida.ReducaoZ.ReducaoZId = Convert.ToInt32(dr["id_reducao_z"]);
                // especie is stored as an integer; TryParse accepts numeric text such as 2 and
                // yields that value, and if parsing fails especie keeps its default.
                Enum.TryParse(dr["especie"].ToString(), out especie);
                notaSaida.Especie = especie;

                notaSaida.ForCli.ForCliId = Convert.ToInt32(dr["id_for_cli"]);
                notaSaida.ForCli.RazaoSocial = dr["razao_social"].ToString();
                notaSaida.ForCli.Cnpj = dr["cnpj"].ToString();
                notaSaida.ForCli.InscricaoEstadual = dr["insc_estadual"].ToString();

                lstNotaSaida.Add(notaSaida);
            }

            return lstNotaSaida;
        }

        /// <summary>
        /// Reserva no generator de nota fiscal de saida a quantidade de ids pedida e
        /// retorna o último, para poder deixar a inserção das notas em apenas uma trasacao.
        /// </summary>
        /// <returns></returns>
        public long ObterNovoNfId(int quantidade)
        {
            // GEN_ID advances the generator by quantidade in one step and returns the new value,
            // reserving every id in between for the caller.
            var cmd = new FbCommand("SELECT GEN_ID(GEN_NF_SAIDA_ID, CAST(@quantidade AS INTEGER)) as ID FROM RDB$DATABASE");
            cmd.Parameters.AddWithValue("@quantidade", quantidade);

            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                var dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    // The value is parsed as int and widened to long on return.
                    return int.Parse(dr["id"].ToString());
                }
            }

            // -1 is returned only if the query gives no row.
            return -1;
        }

        #region Disposes
        public void Dispose()
        {
            // Disposes the context held in _db, which is the one created by the last method call.
            _db.Dispose();
        }
        #endregion
    }
}

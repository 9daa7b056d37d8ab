/*
 * Writes, deletes and reads item rows of incoming notes (nf_entrada_itens) in the same Firebird
 * database. Insert and DeleteTodosItensNf run on an FbCommand supplied by the caller, so they use
 * whatever connection and transaction that command carries. The other methods open their own
 * Cat17Context in _db and dispose it in a finally block. Two batch methods change or remove items
 * by CFOP, limited to notes emitted in the year and month held by PeriodoSelecionado. Reads join
 * each item to its note, supplier, product and CFOP and map every row into a populated
 * NotaEntradaItem.
 */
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
    public class NotaEntradaItemDao : IDisposable
    {
        /// <summary>
        /// Holds the context of the latest call. Insert creates and disposes one per row but
        /// executes each statement on the caller's command.
        /// </summary>
        private Cat17Context _db;
        // SQL para inserir o arquivo no banco
        public string getSqlInsert()
        {
            // Uses named parameters, so decimals are passed as values and need no separator
            // conversion, unlike the formatted text of NotaEntradaDao.SqlInsertItens.
            return "insert into nf_entrada_itens (id_nf_entrada, id_produto, id_cfop, vl_base_calc_st, vl_base_op_propria, qtd_produto ) values (@id_nf_entrada, @id_produto, @id_cfop, @vl_base_calc_st, @vl_base_op_propria, @qtd_produto)";
        }

        // SQL para excluir um arquivo no banco
        public string getSqlDelete()
        {
            // The trailing space lets callers append a where clause directly.
            return "delete from nf_entrada_itens ";
        }

        // SQL excluir por lote
        public string getSqlExclusaoCfopLote()
        {
            // Removes items with the given CFOP whose note was emitted in the given year and
            // month; items of that CFOP on notes of other periods stay.
            return "delete from nf_entrada_itens where nf_entrada_itens.id_cfop = @id_cfop and nf_entrada_itens.id_nf_entrada in (select e.id from nf_entrada e where extract(year from e.dt_emissao) = @ano and extract(month from e.dt_emissao) = @mes)";
        }

        // SQL alterar por lote
        public string getSqlAlteraCfopLote()
        {
            // The subquery is correlated with the outer row through nf_entrada_itens.id_cfop, so
            // only items now on @id_cfop_atual whose note falls in the given year and month are
            // moved. With current 5 and new 7, items on CFOP 5 in other months keep 5.
            return "update  nf_entrada_itens set id_cfop = @id_cfop_novo where nf_entrada_itens.id_nf_entrada in (select e.id from nf_entrada e where nf_entrada_itens.id_cfop = @id_cfop_atual and extract(year from e.dt_emissao) = @ano and extract(month from e.dt_emissao) = @mes)";
        }

        // SQL para consultar um arquivo no banco
        public string getSqlSelect()
        {
            // Inner joins mean an item appears only when its note, supplier, product and CFOP rows
            // all exist. Ids are aliased id_nf_entrada, id_produto and id_cfop so
            // TransfomarEmLista can tell them apart from nfi.id.
            return "select nf.id as id_nf_entrada, nf.id_empresa, nf.serie, nf.nr_nota, nf.dt_emissao, nf.nr_log_cadastro, fc.id as id_for_cli, fc.razao_social, fc.cnpj, fc.insc_estadual, " +
                "nfi.id, nfi.vl_base_calc_st, nfi.vl_base_op_propria, nfi.qtd_produto, " +
                "p.id as id_produto, p.cd_produto, p.ds_produto, p.unidade_medida, p.dt_aliq_inicial, p.dt_aliq_final, p.dt_st_inicial, p.dt_st_final, " +
                "c.id as id_cfop, c.nr_cfop, c.nr_cfop_complemento, c.nr_coluna_impressao, c.nr_coluna_veiculo " +
                "from nf_entrada nf " +
                "inner join for_cli fc on (fc.id = nf.id_for_cli) " +
                "inner join nf_entrada_itens nfi on (nfi.id_nf_entrada = nf.id) " +
                "inner join produto p on (p.id = nfi.id_produto) inner join cfop c on (c.id = nfi.id_cfop) ";
        }

        // SQL para consultar um arquivo no banco
        public string getSqlOrderBy()
        {
            return " order by nfi.id";
        }

        // Recebe o objeto que foi passado pelo Orm e inclui no banco de dados
        public void Insert(List<NotaEntradaItem> lstObj, FbCommand cmd, int idNfEntrada)
        {
            // Percorre a lista inserindo no banco
            foreach (var item in lstObj)
            {
                // Clearing first drops parameters left on the reused command by the previous row
                // or by the caller's own statement.
                cmd.Parameters.Clear();
                cmd.CommandText = getSqlInsert();
                // Every item is linked to idNfEntrada, whatever note the item object itself
                // references.
                cmd.Parameters.AddWithValue("@id_nf_entrada", idNfEntrada);
                cmd.Parameters.AddWithValue("@id_produto", item.Produto.ProdutoId);
                cmd.Parameters.AddWithValue("@id_cfop", item.Cfop.CfopId);
                cmd.Parameters.AddWithValue("@vl_base_calc_st", item.ValorBaseCalcSt);
                cmd.Parameters.AddWithValue("@vl_base_op_propria", item.ValorBaseOpPropria);
                cmd.Parameters.AddWithValue("@qtd_produto", item.QuantidadeProduto);

                _db = new Cat17Context();
                try
                {
                    // Runs on the caller's connection and transaction. Nothing is committed here,
                    // so the caller decides when the rows become permanent.
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    _db?.Dispose();
                }
            }
        }


        // Exclui objeto da tabela do banco de dados
        public void Delete(int idObj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlDelete() + " where id = @id";
            cmd.Parameters.AddWithValue("@id", idObj);
            try
            {
                _db = new Cat17Context();
                cmd.Connection = _db.ObterConexao();
                // Deletes a single item by its own id.
                cmd.ExecuteNonQuery();
            }
            finally
            {
                _db?.Dispose();
            }
        }

        // Exclui todos os itens da nota de entrada
        public void DeleteTodosItensNf(FbCommand cmd, int idNfEntrada)
        {
            // The caller's command keeps its connection and transaction, so this delete belongs to
            // the caller's unit of work and is committed or rolled back by the caller.
            cmd.CommandText = getSqlDelete() + " where id_nf_entrada = @id_nf_entrada";
            cmd.Parameters.AddWithValue("@id_nf_entrada", idNfEntrada);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (FbException ex)
            {
                // Firebird errors become a plain Exception with the full ToString text, others
                // keep only their message, matching NotaEntradaDao.Update.
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        // Altera o Cfop dos itens em lote
        public void AlteraCfopLote(int idCfopAtual, int idCfopNovo)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlAlteraCfopLote();
            // codigo do Cfops Movimento 
            cmd.Parameters.AddWithValue("@id_cfop_atual", idCfopAtual);
            cmd.Parameters.AddWithValue("@id_cfop_novo", idCfopNovo);
            // Year and month are read from PeriodoSelecionado at call time, so the batch applies
            // to the period currently selected, not to one passed in.
            cmd.Parameters.AddWithValue("@ano", PeriodoSelecionado.Ano);
            cmd.Parameters.AddWithValue("@mes", (int)PeriodoSelecionado.Mes);
            try
            {
                _db = new Cat17Context();
                cmd.Connection = _db.ObterConexao();
                // No transaction is set on the command here; the update runs as one statement on a
                // fresh connection.
                cmd.ExecuteNonQuery();
            }
            finally
            {
                _db?.Dispose();
            }
        }

        // Exclui um nota em lote
        public void ExclusaoCfopLote(int idCfop)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlExclusaoCfopLote();
            // codigo do Cfops Movimento 
            cmd.Parameters.AddWithValue("@id_cfop", idCfop);
            // Same period source as AlteraCfopLote: the selected year and month decide which
            // notes' items are removed.
            cmd.Parameters.AddWithValue("@ano", PeriodoSelecionado.Ano);
            cmd.Parameters.AddWithValue("@mes", (int)PeriodoSelecionado.Mes);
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
        }

        // Recebe o ID para consulta do objeto por ID
        public NotaEntradaItem GetById(int idObj)
        {
            //formatar where
            string where = string.Format(" where nfi.id = {0}", idObj);

            //pesquisa no banco de dados
            FbDataReader dr;
            try
            {
                _db = new Cat17Context();
                dr = _db.ExecutarComandoComRetorno(getSqlSelect() + where + getSqlOrderBy());
                // FirstOrDefault gives null when the id matches no item or when one of its joined
                // rows is missing.
                return TransfomarEmLista(dr).FirstOrDefault();
            }
            finally
            {
                _db?.Dispose();
            }
        }

        // Recebe um objeto para filtrar a lista de Entity.NotaEntradaItem
        public List<NotaEntradaItem> Get(NotaEntradaItem obj)
        {
            FbDataReader dr;
            string where = string.Empty;

            // Conditions combine with and; a null filter adds nothing, so every item of every note
            // is returned. No company condition is added here, unlike NotaEntradaDao.Get.
            if (obj != null)
            {
                // Se houver o identificador da IdItem
                if (obj.NotaEntradaItemId > 0)
                    where += string.Format((where == "" ? " where nfi.id = {0}" : " and nfi.id = {0}"), obj.NotaEntradaItemId);
                // Se houver o id da NF
                if (obj.NotaEntrada.NfEntradaId > 0)
                    where += string.Format((where == "" ? " where nfi.id_nf_entrada = {0}" : " and nfi.id_nf_entrada = {0}"), obj.NotaEntrada.NfEntradaId);

                // Se houver o campo serie
                if (obj.NotaEntrada.Serie > 0)
                    where += string.Format((where == "" ? " where nf.serie = {0}" : " and nf.serie = {0}"), obj.NotaEntrada.Serie);

                // Se houver o campo nf numero
                if (obj.NotaEntrada.Numero > 0)
                    where += string.Format((where == "" ? " where nf.nr_nota = {0}" : " and nf.nr_nota = {0}"), obj.NotaEntrada.Numero);

                // Se houver o campo id do fornecedor/cliente
                if (obj.NotaEntrada.ForCli.ForCliId > 0)
                    where += string.Format((where == "" ? " where fc.id = {0}" : " and fc.id = {0}"), obj.NotaEntrada.ForCli.ForCliId);
            }
            // Filtro periodo da tela                  
            if (obj != null && obj.NotaEntrada.filtroPeriodoPesquisa != EnumFiltroPeriodoPesquisa.Todos)
            {
                if (obj.NotaEntrada.filtroPeriodoPesquisa == EnumFiltroPeriodoPesquisa.Ano)
                {
                    where += string.Format((where == "" ? " where extract(year from nf.dt_emissao) = {0}" : " and extract(year from nf.dt_emissao) = {0}"), PeriodoSelecionado.Ano);
                }
                else if (obj.NotaEntrada.filtroPeriodoPesquisa == EnumFiltroPeriodoPesquisa.Mes)
                {
                    where += string.Format((where == "" ? " where extract(year from nf.dt_emissao) = {0}" : " and extract(year from nf.dt_emissao) = {0}"), PeriodoSelecionado.Ano);
                    where += string.Format((where == "" ? " where extract(month from nf.dt_emissao) = {0}" : " and extract(month from nf.dt_emissao) = {0}"), (int)PeriodoSelecionado.Mes);
                }
            }
            // Pesquisa na tabela de itens com os campos da tela
            try
            {
                _db = new Cat17Context();
                dr = _db.ExecutarComandoComRetorno(getSqlSelect() + where + getSqlOrderBy());
                return TransfomarEmLista(dr);
            }
            finally
            {
                _db?.Dispose();
            }
        }

        // Transforma o resultado das query em objeto
        private List<NotaEntradaItem> TransfomarEmLista(FbDataReader dr)
        {
            List<NotaEntradaItem> lstObjs = new List<NotaEntradaItem>();
            while (dr.Read())
            {
                NotaEntradaItem obj = new NotaEntradaItem();
                // Nested initializers without new assign into the NotaEntrada, ForCli, Produto,
                // Cfop and ColunaImpressao objects the item already holds instead of creating
                // them.
                obj = new NotaEntradaItem
                {
                    // Dados da Nota Fiscal
                    NotaEntrada =
                    {
                        NfEntradaId = Convert.ToInt32(dr["id_nf_entrada"]), 
                        EmpresaId = Convert.ToInt32(dr["id_empresa"]),
                        Serie = Convert.ToDecimal(dr["serie"]),
                        Numero = Convert.ToDecimal(dr["nr_nota"]),
                        DataEmissao = Convert.ToDateTime(dr["dt_emissao"]),
                        NumeroLogCadastro = dr["nr_log_cadastro"].ToString(),
                        ForCli = 
                        {
                            ForCliId = Convert.ToInt32(dr["id_for_cli"]),
                            RazaoSocial = dr["razao_social"].ToString(), 
                            Cnpj = dr["cnpj"].ToString(), 
                            InscricaoEstadual = dr["insc_estadual"].ToString(),
                        } 
                    }, 
                    //Dados do item da Nota
                    NotaEntradaItemId = Convert.ToInt32(dr["id"]),
                    ValorBaseCalcSt = Convert.ToDecimal(dr["vl_base_calc_st"]),
                    ValorBaseOpPropria = Convert.ToDecimal(dr["vl_base_op_propria"]),
                    QuantidadeProduto = Convert.ToDecimal(dr["qtd_produto"]),
                    // Dados do produto
                    Produto =
                    {
                        ProdutoId = Convert.ToInt32(dr["id_produto"]), 
                        Codigo = dr["cd_produto"].ToString(), 
                        Descricao = dr["ds_produto"].ToString(), 
                        UnidadeMedida = dr["unidade_medida"].ToString(), 
                        DataInicialAliq = Convert.ToDateTime(dr["dt_aliq_inicial"]), 
                        DataFinalAliq = Convert.ToDateTime(dr["dt_aliq_final"])
                    },
                    // Dados do Cfops
                    Cfop =
                    {
                        CfopId = Convert.ToInt32(dr["id_cfop"]),
                        NumeroCfop = Convert.ToInt32(dr["nr_cfop"]),
                        NumeroCfopComplemento = Convert.ToInt16(dr["nr_cfop_complemento"]),
                        ColunaImpressao =
                        {
                            NumeroColuna = Convert.ToInt16(dr["nr_coluna_impressao"])
                        },
                        NuneroColunaVeiculo = Convert.ToInt16(dr["nr_coluna_veiculo"])
                    }
                };
                // The product's ST dates are set after the initializer; like the other Convert
                // calls they need a non-null column value.
                obj.Produto.DataInicialSt = Convert.ToDateTime(dr["dt_st_inicial"]);
                obj.Produto.DataFinalSt = Convert.ToDateTime(dr["dt_st_final"]);


                lstObjs.Add(obj);
            }
            return lstObjs;
        }

        public void Dispose()
        {
            // Disposes the context left in _db by the last call.
            _db.Dispose();
        }

    }
}

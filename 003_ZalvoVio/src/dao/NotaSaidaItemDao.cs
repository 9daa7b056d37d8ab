/*
 * Reads and writes rows of nf_saida_itens, each tied to a row of nf_saida, and returns them joined
 * with their for_cli, produto and cfop rows. Insert and DeleteTodosItensNf run on an FbCommand the
 * caller supplies, so the caller's connection and any transaction apply. The other write and read
 * methods each open their own Cat17Context for a single call. Reads join getSqlSelect, an optional
 * where clause and getSqlOrderBy, run the text through the context and map each row with
 * TransfomarEmLista. The period-based operations take year and month from
 * entity.PeriodoSelecionado instead of from parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;

namespace ZalvoVio.dao
{
    public class NotaSaidaItemDao : IDisposable
    {
        /// <summary>
        /// Holds the context opened by the most recent call; each using block disposes it at the
        /// end of that call.
        /// </summary>
        private Cat17Context _db;
        
        /// <summary>
        /// The parameter names here must match the ones Insert adds, one per column.
        /// </summary>
        public string getSqlInsert()
        {
            return "insert into nf_saida_itens (id_nf_saida, id_produto, id_cfop, vl_base_calculo_saida, qtd_produto ) values (@id_nf_saida, @id_produto, @id_cfop, @vl_base_calculo_saida, @qtd_produto)";
        }

        public string getSqlDelete()
        {
            // There is no where clause here; callers append their own filter, as Delete and
            // DeleteTodosItensNf do.
            return "delete from nf_saida_itens ";
        }
        public string getSqlExclusaoCfopLote() 
        {
            // Filters by the item's CFOP and by the year and month of nf_saida.dt_emissao, which
            // ExclusaoCfopLote fills from the selected period.
            return "delete from nf_saida_itens i inner join nf_saida s on (s.id = i.id_nf_saida) where i.id_cfop = @id_cfop and year(s.dt_emissao) = @ano and month(s.dt_emissao) = @mes";
        }
        public string getSqlAlteraCfopLote() 
        {
            return "update nf_saida_itens set id_cfop = @id_cfop_novo from nf_saida_itens i inner join nf_saida s on (s.id = i.id_nf_saida) where i.id_cfop = @id_cfop_atual and year(s.dt_emissao) = @ano and month(s.dt_emissao) = @mes";
        }

        public string getSqlSelect()
        {
            // Two columns come out as id_for_cli (nf.id_for_cli and fc.id), and the join makes
            // them equal. The item's own key is the bare id column; the other keys are aliased so
            // TransfomarEmLista can read them by name. Because every join is inner, an item whose
            // partner, product or CFOP row is missing is not returned.
            return "select nf.id as id_nf_saida, nf.id_empresa, nf.id_for_cli, nf.serie, nf.nr_nota, nf.dt_emissao, nf.nr_log_cadastro, fc.id as id_for_cli, fc.razao_social, fc.cnpj, fc.insc_estadual, nfi.id, nfi.vl_base_calculo_saida, nfi.qtd_produto, p.id as id_produto, p.cd_produto, p.ds_produto, p.unidade_medida, p.dt_aliq_inicial, p.dt_aliq_final, p.dt_st_inicial, p.dt_st_final, c.id as id_cfop, c.nr_cfop, c.nr_cfop_complemento, c.nr_coluna_impressao, c.nr_coluna_veiculo from nf_saida nf inner join for_cli fc on (fc.id = nf.id_for_cli) inner join nf_saida_itens nfi on (nfi.id_nf_saida = nf.id) inner join produto p on (p.id = nfi.id_produto) inner join cfop c on (c.id = nfi.id_cfop) ";
        }


        public string getSqlOrderBy()
        {
            // Sorting by item id gives callers a stable order of results.
            return " order by nfi.id";
        }

        /// <summary>
        /// Runs one insert per item on the caller's command, so nothing is committed here. Every
        /// item gets idNfSaida, whatever its own NotaSaida holds. An empty list executes nothing.
        /// </summary>
        public void Insert(List<NotaSaidaItem> lstObj, FbCommand cmd, Int32 idNfSaida)
        {
            try
            {
                foreach (NotaSaidaItem notaItem in lstObj)
                {
                    // Clearing on each pass stops the previous item's parameters from piling up on
                    // the shared command.
                    cmd.Parameters.Clear();
                    cmd.CommandText = getSqlInsert();
                    cmd.Parameters.AddWithValue("@id_nf_saida", idNfSaida);
                    cmd.Parameters.AddWithValue("@id_produto", notaItem.Produto.ProdutoId);
                    cmd.Parameters.AddWithValue("@id_cfop", notaItem.Cfop.CfopId);
                    cmd.Parameters.AddWithValue("@vl_base_calculo_saida", notaItem.ValorBaseCalculoSaida);
                    cmd.Parameters.AddWithValue("@qtd_produto", notaItem.QuantidadeProduto);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (FbException ex)
            {
                // Firebird errors are rewrapped using ToString, which keeps the provider detail
                // and stack text in the message; other exceptions keep only their Message.
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void Delete(Int32 idObj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlDelete() + " where id = @id";
            cmd.Parameters.AddWithValue("@id", idObj);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sends the deletes in batches of 800 statements, one "where id = N;" line each. For
        /// example, 1700 ids run as batches of 800, 800 and 100, each on a fresh context. An empty
        /// list runs nothing.
        /// </summary>
        public void Delete(List<long> lstIdObj)
        {
            int cont = 0;
            StringBuilder sb = new StringBuilder();
            foreach (long idNfSaida in lstIdObj)
            {
                cont++;
                sb.AppendLine(getSqlDelete() + String.Format(" where id = {0}; ", idNfSaida));
                if (cont == 800)
                {
                    using (_db = new Cat17Context()) { _db.ExecutarComandoLote(sb); }
                    sb.Clear();
                    cont = 0;
                }
            }
            // Flushes the remainder of fewer than 800 lines. This is skipped when the count was an
            // exact multiple of 800, because sb was already cleared.
            if (sb.ToString().Length > 0)
                using (_db = new Cat17Context()) { _db.ExecutarComandoLote(sb); }
        }

        public void DeleteTodosItensNf(FbCommand cmd, Int32 idNfSaida)
        {
            cmd.CommandText = getSqlDelete() + " where id_nf_saida = @id_nf_saida";
            cmd.Parameters.AddWithValue("@id_nf_saida", idNfSaida);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (FbException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Moves items from CFOP idCfopAtual to idCfopNovo. Only items whose nf_saida was issued in
        /// the selected period's year and month are changed.
        /// </summary>
        public void AlteraCfopLote(int idCfopAtual, int idCfopNovo)
        {
            FbCommand cmd = new FbCommand(); 
            cmd.CommandText = getSqlAlteraCfopLote(); 
            cmd.Parameters.AddWithValue("@id_cfop_atual", idCfopAtual); 
            cmd.Parameters.AddWithValue("@id_cfop_novo", idCfopNovo);
            cmd.Parameters.AddWithValue("@ano", entity.PeriodoSelecionado.Ano);
            // The month value is Mes.GetHashCode(), the same form Get uses for its month filter.
            cmd.Parameters.AddWithValue("@mes", entity.PeriodoSelecionado.Mes.GetHashCode()); 
            using (_db = new Cat17Context()) 
            {
                cmd.Connection = _db.ObterConexao(); 
                cmd.ExecuteNonQuery(); 
            }
        } 

        /// <summary>
        /// Deletes items with the given CFOP within the selected year and month, using the same
        /// period source as AlteraCfopLote.
        /// </summary>
        public void ExclusaoCfopLote(int idCfop)
        {
            FbCommand cmd = new FbCommand(); 
            cmd.CommandText = getSqlExclusaoCfopLote(); 
            cmd.Parameters.AddWithValue("@id_cfop", idCfop); 
            cmd.Parameters.AddWithValue("@ano", entity.PeriodoSelecionado.Ano);
            cmd.Parameters.AddWithValue("@mes", entity.PeriodoSelecionado.Mes.GetHashCode());
            using (_db = new Cat17Context()) 
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns null when no row has that item id.
        /// </summary>
        public NotaSaidaItem GetById(Int32 idObj)
        {
            string condicao = String.Format(" where nfi.id = {0}", idObj);
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + condicao + getSqlOrderBy())).FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds the where clause from whichever fields of obj are set: the first condition opens
        /// with "where" and later ones with "and". For example, NotaSaidaId 5 and NumeroNota 120
        /// with the rest zero gives " where nfi.id_nf_saida = 5 and nf.nr_nota = 120". A null obj
        /// returns all items. NotaSaida, ForCli and produto are read without null checks.
        /// </summary>
        public List<NotaSaidaItem> Get(NotaSaidaItem obj)
        {
            string condicao = String.Empty;
            if (obj != null)
            {
                if (obj.NotaSaidaItemId > 0)
                    condicao += String.Format(((condicao == "") ? " where nfi.id = {0}" : " and nfi.id = {0}"), obj.NotaSaidaItemId);

                if (obj.NotaSaida.NotaSaidaId > 0)
                    condicao += String.Format(((condicao == "") ? " where nfi.id_nf_saida = {0}" : " and nfi.id_nf_saida = {0}"), obj.NotaSaida.NotaSaidaId);

                if (obj.NotaSaida.Serie > 0)
                    condicao += String.Format(((condicao == "") ? " where nf.serie = {0}" : " and nf.serie = {0}"), obj.NotaSaida.Serie);

                if (obj.NotaSaida.NumeroNota > 0)
                    condicao += String.Format(((condicao == "") ? " where nf.nr_nota = {0}" : " and nf.nr_nota = {0}"), obj.NotaSaida.NumeroNota);

                if (obj.NotaSaida.ForCli.ForCliId > 0)
                    condicao += String.Format(((condicao == "") ? " where fc.id = {0}" : " and fc.id = {0}"), obj.NotaSaida.ForCli.ForCliId);

                if (obj.NotaSaida.produto.ProdutoId > 0)
                    condicao += String.Format(((condicao == "") ? " where p.id = {0}" : " and p.id = {0}"), obj.NotaSaida.produto.ProdutoId);
            }
            // A null obj adds no period filter. Todos adds no period filter at all; Ano filters on
            // the selected year only; Mes filters on both the selected year and month.
            if (obj != null && obj.NotaSaida.filtroPeriodoPesquisa != enumerators.EnumFiltroPeriodoPesquisa.Todos)
            {
                if (obj.NotaSaida.filtroPeriodoPesquisa == enumerators.EnumFiltroPeriodoPesquisa.Ano) 
                { 
                    condicao += String.Format(((condicao == "") ? " where extract(year from nf.dt_emissao) = {0}" : " and extract(year from nf.dt_emissao) = {0}"), entity.PeriodoSelecionado.Ano); 
                } 
                else if (obj.NotaSaida.filtroPeriodoPesquisa == enumerators.EnumFiltroPeriodoPesquisa.Mes) 
                { 
                    condicao += String.Format(((condicao == "") ? " where extract(year from nf.dt_emissao) = {0}" : " and extract(year from nf.dt_emissao) = {0}"), entity.PeriodoSelecionado.Ano);
                    condicao += String.Format(((condicao == "") ? " where extract(month from nf.dt_emissao) = {0}" : " and extract(month from nf.dt_emissao) = {0}"), entity.PeriodoSelecionado.Mes.GetHashCode()); 
                } 
            }

            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + condicao + getSqlOrderBy()));
            }
        }

        /// <summary>
        /// Maps each row to a new NotaSaidaItem and writes straight into its nested NotaSaida,
        /// ForCli, Produto, Cfop and ColunaImpressao objects, so those must already exist on a
        /// fresh item. A NULL text column becomes an empty string through ToString. A NULL in a
        /// column passed to Convert makes the conversion throw.
        /// </summary>
        private List<NotaSaidaItem> TransfomarEmLista(FbDataReader dr)
        {
            List<NotaSaidaItem> lstRetorno = new List<NotaSaidaItem>();
            while (dr.Read())
            {
                NotaSaidaItem notaItem = new NotaSaidaItem();
                notaItem = new NotaSaidaItem();
                notaItem.NotaSaida.NotaSaidaId = Convert.ToInt32(dr["id_nf_saida"]);
                notaItem.NotaSaida.EmpresaId = Convert.ToInt32(dr["id_empresa"]);
                notaItem.NotaSaida.Serie = Convert.ToDecimal(dr["serie"]);
                notaItem.NotaSaida.NumeroNota = Convert.ToDecimal(dr["nr_nota"]);
                notaItem.NotaSaida.DataEmissao = Convert.ToDateTime(dr["dt_emissao"]);
                notaItem.NotaSaida.NumeroLogCadastro = dr["nr_log_cadastro"].ToString();
                notaItem.NotaSaida.ForCli.ForCliId = Convert.ToInt32(dr["id_for_cli"]);
                notaItem.NotaSaida.ForCli.RazaoSocial = dr["razao_social"].ToString();
                notaItem.NotaSaida.ForCli.Cnpj = dr["cnpj"].ToString(); 
                notaItem.NotaSaida.ForCli.InscricaoEstadual = dr["insc_estadual"].ToString(); 
                // The bare id column is the item key, while id_nf_saida, id_produto and id_cfop
                // are the aliases from getSqlSelect.
                notaItem.NotaSaidaItemId = Convert.ToInt32(dr["id"]); 
                notaItem.ValorBaseCalculoSaida = Convert.ToDecimal(dr["vl_base_calculo_saida"]); 
                notaItem.QuantidadeProduto = Convert.ToDecimal(dr["qtd_produto"]);
                notaItem.Produto.ProdutoId = Convert.ToInt32(dr["id_produto"]);
                notaItem.Produto.Codigo = dr["cd_produto"].ToString();
                notaItem.Produto.Descricao = dr["ds_produto"].ToString();
                notaItem.Produto.UnidadeMedida= dr["unidade_medida"].ToString();
                notaItem.Produto.DataInicialAliq = Convert.ToDateTime(dr["dt_aliq_inicial"]);
                notaItem.Produto.DataFinalAliq = Convert.ToDateTime(dr["dt_aliq_final"]);
                notaItem.Produto.DataInicialSt = Convert.ToDateTime(dr["dt_st_inicial"]);
                notaItem.Produto.DataFinalSt = Convert.ToDateTime(dr["dt_st_final"]);
                notaItem.Cfop.CfopId = Convert.ToInt32(dr["id_cfop"]);
                notaItem.Cfop.NumeroCfop = Convert.ToInt32(dr["nr_cfop"]);
                notaItem.Cfop.NumeroCfopComplemento = Convert.ToInt16(dr["nr_cfop_complemento"]);
                notaItem.Cfop.ColunaImpressao.NumeroColuna = Convert.ToInt16(dr["nr_coluna_impressao"]);
                notaItem.Cfop.NuneroColunaVeiculo = Convert.ToInt16(dr["nr_coluna_veiculo"]);
                lstRetorno.Add(notaItem);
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

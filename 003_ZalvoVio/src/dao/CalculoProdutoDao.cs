/*
 * Reads product stock movements for the selected period and company from a Firebird database and
 * maps each row into a CalculoProduto. getListObjeto and getListObjetoSimplificado first write
 * WHERE fragments and period values into the instance's string fields. They then call getSqlSelect
 * or getSqlSelectSimplificado, which splice those fields into one UNION query, so the SQL text
 * depends on a filter method having run first. Each getList call opens a new Cat17Context, and
 * TransfomarEmLista or TransfomarEmListaSimplificado reads the returned FbDataReader to the end
 * before the context is disposed. Database errors reach callers as plain Exception.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;
using ZalvoVio.model;
using ZalvoVio.enumerators;
using ZalvoVio.entity;
using System.Data.Common;

namespace ZalvoVio.dao
{
    /// <summary>
    /// Instance fields carry the filters from a getList method into the SQL builders, so two calls
    /// on the same instance overwrite each other's filters.
    /// </summary>
    public class CalculoProdutoDao : IDisposable
    {
        /// <summary>
        /// Each getList method assigns a new context here inside its using block; Dispose releases
        /// whichever context this field last held.
        /// </summary>
        private Cat17Context _db;

        /// <summary>
        /// Builds the short balance query with two branches: purchase items joined to the product's
        /// opening balance, and one row per opening-balance record tagged SI. The first branch
        /// reads sqlWhereEntradaSimplificado and the second reads sqlWhereSaldoInicialSimplificado.
        /// </summary>
        public string getSqlSelectSimplificado()
        {
            // Both branches return the same 15 columns in the same order because UNION pairs
            // columns by position. The SI branch fills purchase-only columns with '0', '' or 0,
            // which the mapper's empty checks then skip. A purchase row repeats once for each
            // saldo_inicial row with its id_produto and gets zeros from coalesce when there is
            // none. UNION also drops rows that are identical in every column.
            return @" 
                        select ei.id_produto, 
                               e.nr_nota, 
                               e.dt_emissao, 
                               coalesce(ei.qtd_produto, 0) as qtd_produto, 
                               coalesce(ei.vl_base_op_propria, 0) as vl_base_op_propria,
                               coalesce(ei.vl_base_calc_st, 0) as vl_base_calc_st,
                               coalesce(si.qtd_produto, 0) as qtd_produto_saldo,
                               coalesce(si.vl_base_op_propria, 0) as vl_base_op_propria_saldo,
                               coalesce(si.vl_Base_icms, 0) as vl_Base_icms,
                               si.dt_saldo,
                               c.nr_cfop,
                               c.nr_cfop_complemento,
                               cli.cnpj,
                               cli.razao_social,
                               'E' as Tipo
                               from nf_entrada e
                        inner join nf_entrada_itens ei on (ei.id_nf_entrada = e.id)
                        inner join cfop c on (c.id = ei.id_cfop)
                        inner join for_cli cli on (cli.id = e.id_for_cli and cli.id_empresa = e.id_empresa)
                        left join saldo_inicial si on (si.id_produto = ei.id_produto)   
                         " + sqlWhereEntradaSimplificado + @"
                        union
                        select si.id_produto, 
                               '0' as nr_nota, 
                               '' as dt_emissao, 
                               0 as qtd_produto, 
                               0 as vl_base_op_propria,
                               0 as vl_base_calc_st, 
                               coalesce(si.qtd_produto, 0) as qtd_produto_saldo,
                               coalesce(si.vl_base_op_propria, 0) as vl_base_op_propria_saldo,
                               coalesce(si.vl_Base_icms, 0) as vl_Base_icms,
                               si.dt_saldo,
                               si.nr_cfop,
                               si.nr_cfop_complemento,
                               '' as cnpj,
                               '' as razao_social,
                               'SI' as Tipo 
                        from saldo_inicial si 
                        " + sqlWhereSaldoInicialSimplificado;
        }

        /// <summary>
        /// WHERE fragment for the purchase branch of getSqlSelect; getListObjeto rebuilds it from
        /// empty on every call.
        /// </summary>
        private string sqlWhereEntrada = "";
        /// <summary>
        /// WHERE fragment for the sales branch, built the same way as sqlWhereEntrada.
        /// </summary>
        private string sqlWhereSaida = "";
        /// <summary>
        /// WHERE fragment for the SI branch; it only ever holds a product and company filter.
        /// </summary>
        private string sqlWhereSaldoInicial = "";
        /// <summary>
        /// WHERE fragment for the SF branch, holding the previous month's year and month plus the
        /// company.
        /// </summary>
        private string sqlWhereSaldoFinal = "";
        /// <summary>
        /// Month of the previous closing balance, spliced as a bare number into the saldo_final
        /// join of the purchase and sales branches.
        /// </summary>
        private string sqlMesSaldoFinal = "";
        /// <summary>
        /// Year that goes with sqlMesSaldoFinal; when the selected month is 1, getListObjeto sets
        /// it to the prior year.
        /// </summary>
        private string sqlAnoSaldoFinal = "";
        /// <summary>
        /// Written by getListObjetoSimplificado and read by getSqlSelectSimplificado.
        /// </summary>
        private string sqlWhereEntradaSimplificado = "";
        /// <summary>
        /// Same pairing as sqlWhereEntradaSimplificado, for the SI branch of the short query.
        /// </summary>
        private string sqlWhereSaldoInicialSimplificado = ""; 

        /// <summary>
        /// Builds the full movement query from four branches: purchase items, sales items, opening
        /// balances tagged SI and closing balances tagged SF. Each branch is filtered by its own
        /// field, so getListObjeto must have set those fields first.
        /// </summary>
        public string getSqlSelect()
        {

            // UNION names result columns after the first branch. Sales rows therefore deliver
            // vl_base_calculo_saida under vl_base_calc_st and a 0 under vl_base_op_propria. The
            // two unnamed 0 columns in the SI and SF branches fill id_equipamento_ecf and
            // id_reducao_z. Purchases with six listed CFOP numbers are tagged ED and all other
            // purchases E. The positional ORDER BY sorts by id_produto (6), dt_emissao (5), Tipo
            // (33), nr_nota (4), qtd_produto_itens (23) and finally vl_base_calc_st (21)
            // descending, which keeps each product's rows together in date order.
            return @" 
                    select  distinct 
                     ei.id as id_itens,   
                     e.id as id_nota, 
                     e.serie,  
                     e.nr_nota, 
                     e.dt_emissao,  
                     p.id as id_produto, 
                     p.cd_produto, 
                     p.ds_produto,  
                     p.unidade_medida,  
                     p.vl_aliquota_icms, 
                     p.dt_aliq_inicial, 
                     p.dt_aliq_final,
                     coalesce(sf.qtd_produto, 0) as qtd_saldo_final,
                     coalesce(sf.vl_unitario, 0) as vl_unitario,
                     coalesce(sf.vl_total, 0) as vl_total,
                    sf.dt_saldo_final,
                    coalesce(sa.qtd_produto, 0) as qtd_saldo_inicial, 
                    coalesce(sa.vl_Base_icms, 0) as vl_Base_icms_saldo,
                    coalesce(sa.vl_base_op_propria, 0) as vl_base_op_propria_saldo,
                    sa.dt_saldo as dt_saldo_inicial, 
                    coalesce(ei.vl_base_calc_st, 0) as vl_base_calc_st,
                    coalesce(ei.vl_base_op_propria, 0) as vl_base_op_propria,
                    coalesce(ei.qtd_produto, 0) as qtd_produto_itens,
                    c.nr_cfop,
                    c.nr_cfop_complemento,
                    c.nr_coluna_impressao,
                    fc.cnpj,
                    fc.insc_estadual,
                    fc.uf,
                    fc.razao_social,
                    0 as id_equipamento_ecf, 
                    0 as id_reducao_z,
                    CASE  
                         when c.nr_cfop = 1411 then 'ED' 
                         when c.nr_cfop = 2411 then 'ED' 
                         when c.nr_cfop = 1661 then 'ED' 
                         when c.nr_cfop = 1662 then 'ED' 
                         when c.nr_cfop = 2661 then 'ED' 
                         when c.nr_cfop = 2662 then 'ED' 
                    else 'E' END as Tipo
                from nf_entrada e    
                inner join nf_entrada_itens ei on (ei.id_nf_entrada = e.id) 
                inner join cfop c on (c.id = ei.id_cfop)
                inner join produto p on (p.id = ei.id_produto)
                inner join for_cli fc on (fc.id = e.id_for_cli and fc.id_empresa = e.id_empresa)  
                left join saldo_inicial sa on (sa.id_produto = ei.id_produto)
                left join saldo_final sf on (sf.id_produto = ei.id_produto and extract(year from sf.dt_saldo_final) = " + sqlAnoSaldoFinal + @" and  extract(month from sf.dt_saldo_final) = " + sqlMesSaldoFinal + @") " + sqlWhereEntrada + @" 
               union 
               select  distinct 
                    si.id as id_itens,
                    s.id as id_nota,
                    s.serie,
                    s.nr_nota,
                    s.dt_emissao,  
                    p.id as id_produto,
                    p.cd_produto,
                    p.ds_produto,
                    p.unidade_medida,
                    p.vl_aliquota_icms,
                    p.dt_aliq_inicial,
                    p.dt_aliq_final,
                    coalesce(sf.qtd_produto, 0) as qtd_saldo_final,
                    coalesce(sf.vl_unitario, 0) as vl_unitario,
                    coalesce(sf.vl_total, 0) as vl_total,
                    sf.dt_saldo_final,   
                    coalesce(sa.qtd_produto, 0) as qtd_saldo_inicial, 
                    coalesce(sa.vl_Base_icms, 0) as vl_Base_icms_saldo,
                    coalesce(sa.vl_base_op_propria, 0) as vl_base_op_propria_saldo,
                    sa.dt_saldo as dt_saldo_inicial, 
                    coalesce(si.vl_base_calculo_saida, 0) as vl_base_calculo_saida,
                    0 as vl_base_calculo_red,
                    coalesce(si.qtd_produto , 0) as qtd_produto_itens,
                    c.nr_cfop,
                    c.nr_cfop_complemento,
                    c.nr_coluna_impressao, 
                    fc.cnpj,
                    fc.insc_estadual, 
                    fc.uf, 
                    fc.razao_social, 
                    coalesce(ee.id, 0) as id_equipamento_ecf, 
                    coalesce(s.id_reducao_z, 0) as id_reducao_z,          
                    'S' as Tipo
                from nf_saida s    
                inner join nf_saida_itens si on (si.id_nf_saida = s.id)
                inner join cfop c on (c.id = si.id_cfop)
                inner join produto p on (p.id = si.id_produto) 
                inner join for_cli fc on (fc.id = s.id_for_cli and fc.id_empresa = s.id_empresa) 
                left join reducao_z rz on (rz.id = s.id_reducao_z)
                left join equipamento_ecf ee on (ee.id = id_equipamento_ecf)
                left join saldo_inicial sa on (sa.id_produto = si.id_produto)
                left join saldo_final sf on (sf.id_produto = si.id_produto and extract(year from sf.dt_saldo_final) = " + sqlAnoSaldoFinal + @" and  extract(month from sf.dt_saldo_final) = " + sqlMesSaldoFinal + @") " + sqlWhereSaida + @" 
                union 
               select 0 as id_itens,  
                      0 as id_nota,
                      0 as serie,  
                      0 as nr_nota,  
                      '01.04.2008' as dt_emissao, 
                       p.id as id_produto, 
                       p.cd_produto,
                       p.ds_produto, 
                       p.unidade_medida,
                       p.vl_aliquota_icms, 
                       p.dt_aliq_inicial, 
                       p.dt_aliq_final, 
                       0 as qtd_saldo_final,
                       0 as vl_unitario,
                       0 as vl_total, 
                       '' as dt_saldo_final, 
                       coalesce(sa.qtd_produto, 0) as qtd_saldo_inicial, 
                       coalesce(sa.vl_Base_icms, 0) as vl_Base_icms_saldo,
                       coalesce(sa.vl_base_op_propria, 0) as vl_base_op_propria_saldo,
                       sa.dt_saldo as dt_saldo_inicial,
                       0 as vl_base_calculo_saida,
                       0 as vl_base_calculo_red,
                       0 as qtd_produto_itens,
                       0 as nr_cfop,
                       0 as nr_cfop_complemento,
                       0 as nr_coluna_impressao, 
                       '' as cnpj,  
                       '' as insc_estadual, 
                       '' as uf, 
                       '' as razao_social,
                       0,0,
                      'SI' as Tipo
                   from saldo_inicial sa inner join produto p on (p.id = sa.id_produto) " + sqlWhereSaldoInicial + @" 
                 union 
                 select 0 as id_itens,  
                      0 as id_nota,
                      0 as serie,  
                      0 as nr_nota,  
                      '01.01.2008' as dt_emissao, 
                       p.id as id_produto, 
                       p.cd_produto,
                       p.ds_produto, 
                       p.unidade_medida,
                       p.vl_aliquota_icms, 
                       p.dt_aliq_inicial, 
                       p.dt_aliq_final, 
                       coalesce(sf.qtd_produto, 0) as qtd_saldo_final,
                       coalesce(sf.vl_unitario, 0) as vl_unitario,
                       coalesce(sf.vl_total, 0) as vl_total, 
                       sf.dt_saldo_final,   
                       0 qtd_saldo_inicial, 
                       0 as vl_Base_icms_saldo,
                       0 as vl_base_op_propria_saldo,
                       '' as dt_saldo_inicial,
                       0 as vl_base_calculo_saida,
                       0 as vl_base_calculo_red,
                       0 as qtd_produto_itens,
                       0 as nr_cfop,
                       0 as nr_cfop_complemento,
                       0 as nr_coluna_impressao, 
                       '' as cnpj,  
                       '' as insc_estadual, 
                       '' as uf, 
                       '' as razao_social,
                       0,0,
                      'SF' as Tipo
                   from saldo_final sf inner join produto p on (p.id = sf.id_produto) " + sqlWhereSaldoFinal + @" 
                   order by 6, 5, 33, 4, 23, 21 desc ";

        }

        /// <summary>
        /// The purchase filter covers every invoice issued up to the last day of the month before
        /// the selected period. Opening balances are filtered by company. With idProduto above zero,
        /// both are limited to that product.
        /// </summary>
        public List<CalculoProduto> getListObjetoSimplificado(int idProduto)
        {
            // Builds the first day of the selected month from the Mes value's GetHashCode and the
            // year, then steps back one month. For month 1, AddMonths(-1) moves to month 12 of the
            // previous year. DateTime.Parse reads the string with the current culture's date
            // rules.
            DateTime dt = DateTime.Parse("01/" + PeriodoSelecionado.Mes.GetHashCode() + "/" + PeriodoSelecionado.Ano.ToString()).AddMonths(-1);
            // ultimoDiaMes receives that earlier month and year, and its result becomes the
            // inclusive upper bound for purchase dates.
            dt = entity.Util.ultimoDiaMes(dt.Month, dt.Year);
            // The bound is written as dd.MM.yyyy, a form Firebird reads as a date literal. There
            // is no lower bound, so every earlier purchase of the company is included.
            sqlWhereEntradaSimplificado = string.Format(" where e.dt_emissao <= '{0}'", dt.ToString("dd.MM.yyyy"));
            sqlWhereEntradaSimplificado += string.Format(" and e.id_empresa = {0}", entity.PeriodoSelecionado.EmpresaId);
            // This is assigned with = rather than +=, as is the purchase fragment above, so each
            // call starts both fragments afresh.
            sqlWhereSaldoInicialSimplificado = string.Format(" where si.id_empresa = {0}", entity.PeriodoSelecionado.EmpresaId);
            if (idProduto > 0)
            {
                sqlWhereEntradaSimplificado += string.Format(" and ei.id_produto = {0}", idProduto);
                sqlWhereSaldoInicialSimplificado += string.Format(" and si.id_produto = {0}", idProduto);
            }
            try
            {
                using (_db = new Cat17Context())
                {
                    // The ORDER BY comes after the last branch, so it sorts the whole union. Tipo
                    // (15) descending puts SI rows before E rows, then dt_emissao (3) and nr_nota
                    // (2) descending put the newest purchases first. The reader is fully read
                    // inside the using block, before the context is disposed.
                    return TransfomarEmListaSimplificado(_db.ExecutarComandoComRetorno(getSqlSelectSimplificado() + " order by 15 desc, 3 desc, 2 desc "));
                }
            }
            catch (FbException ex)
            {
                // Firebird errors keep their full ToString text, stack trace included, in the new
                // message; the original exception is not attached as InnerException.
                throw new Exception(ex.ToString()); ;
            }
            catch (Exception ex)
            {
                // Other errors keep only their message text, and callers receive them as plain
                // Exception.
                throw new Exception(ex.Message); ;
            }
        }

        /// <summary>
        /// Loads every movement row for the selected month and company through the four-branch
        /// query, limited to one product when idProduto is above zero.
        /// </summary>
        public List<CalculoProduto> getListObjeto(int idProduto = 0)
        {
            // All four fragments are cleared first because the steps below append with +=;
            // otherwise a second call would add another where clause onto the first.
            sqlWhereEntrada = "";
            sqlWhereSaida = "";
            sqlWhereSaldoInicial = "";
            sqlWhereSaldoFinal = "";
            if (idProduto > 0)
            {
                // Each append checks whether its fragment is still empty to choose between where
                // and and. With idProduto 5 the fragment becomes ' where p.id = 5', and every
                // later clause starts with and.
                sqlWhereEntrada += string.Format((sqlWhereEntrada == "") ? " where p.id = {0}" : " and p.id = {0}", idProduto);
                sqlWhereSaida += string.Format((sqlWhereSaida == "") ? " where p.id = {0}" : " and p.id = {0}", idProduto);
                sqlWhereSaldoInicial += string.Format((sqlWhereSaldoInicial == "") ? " where p.id = {0}" : " and p.id = {0}", idProduto);
                sqlWhereSaldoFinal += string.Format((sqlWhereSaldoFinal == "") ? " where p.id = {0}" : " and p.id = {0}", idProduto);

            }
        

            // Purchase and sales rows are limited to the selected year, month and company by
            // extracting parts of dt_emissao. Without a product filter, the year clause is the one
            // that opens with where.
            sqlWhereEntrada += string.Format((sqlWhereEntrada == "") ?  " where extract(year from e.dt_emissao) = {0}" : " and extract(year from e.dt_emissao) = {0}",  PeriodoSelecionado.Ano);
            sqlWhereEntrada += string.Format((sqlWhereEntrada == "") ? " where  extract(month from e.dt_emissao) = {0}" : " and  extract(month from e.dt_emissao) = {0}", PeriodoSelecionado.Mes.GetHashCode());
            sqlWhereEntrada += string.Format((sqlWhereEntrada == "") ? " where e.id_empresa = {0}" : " and e.id_empresa = {0}", entity.PeriodoSelecionado.EmpresaId);

            sqlWhereSaida += string.Format((sqlWhereSaida == "") ? " where extract(year from s.dt_emissao) = {0}" : " and extract(year from s.dt_emissao) = {0}", PeriodoSelecionado.Ano);
            sqlWhereSaida += string.Format((sqlWhereSaida == "") ? " where  extract(month from s.dt_emissao) = {0}" : " and  extract(month from s.dt_emissao) = {0}", PeriodoSelecionado.Mes.GetHashCode());
            sqlWhereSaida += string.Format((sqlWhereSaida == "") ? " where s.id_empresa = {0}" : " and s.id_empresa = {0}", entity.PeriodoSelecionado.EmpresaId);

            // Opening balances are filtered only by company, with no period condition.
            sqlWhereSaldoInicial += string.Format((sqlWhereSaldoInicial == "") ? " where sa.id_empresa = {0}" : " and sa.id_empresa = {0}", entity.PeriodoSelecionado.EmpresaId);

            // Picks the month before the selected one for the closing balance. Month 1 maps to
            // month 12 of the prior year, and any other month maps to the month before it in the
            // same year; month 7, for example, gives month 6.
            if (Convert.ToInt32(PeriodoSelecionado.Mes.GetHashCode() - 1) == 0)
            {
                sqlAnoSaldoFinal = (Convert.ToInt32(PeriodoSelecionado.Ano) - 1).ToString();
                sqlMesSaldoFinal = "12";
                sqlWhereSaldoFinal += string.Format((sqlWhereSaldoFinal == "") ? " where extract(year from sf.dt_saldo_final) = {0}" : " and extract(year from sf.dt_saldo_final) = {0}", ((Convert.ToInt32(PeriodoSelecionado.Ano) - 1)));
                sqlWhereSaldoFinal += string.Format((sqlWhereSaldoFinal == "") ? " where extract(month from sf.dt_saldo_final) = {0}" : " and  extract(month from sf.dt_saldo_final) = {0}", 12);
            }
            else
            {
                sqlAnoSaldoFinal = (PeriodoSelecionado.Ano).ToString();
                sqlMesSaldoFinal = (Convert.ToInt32(PeriodoSelecionado.Mes.GetHashCode() - 1)).ToString();
                sqlWhereSaldoFinal += string.Format((sqlWhereSaldoFinal == "") ? " where extract(year from sf.dt_saldo_final) = {0}" : " and extract(year from sf.dt_saldo_final) = {0}", PeriodoSelecionado.Ano);
                sqlWhereSaldoFinal += string.Format((sqlWhereSaldoFinal == "") ? " where  extract(month from sf.dt_saldo_final) = {0}" : " and  extract(month from sf.dt_saldo_final) = {0}", (PeriodoSelecionado.Mes.GetHashCode() - 1));
            }
            // The company filter comes last, after the period clauses, so it always starts with
            // and.
            sqlWhereSaldoFinal += string.Format((sqlWhereSaldoFinal == "") ? " where sf.id_empresa = {0}" : " and sf.id_empresa = {0}", entity.PeriodoSelecionado.EmpresaId);

            try
            {
                using (_db = new Cat17Context()) 
                {
                    // The rows are turned into a list inside the using block, so the reader is
                    // consumed before the context is disposed.
                    return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect()));
                }
            }
            catch (FbException ex)
            {
                // Same wrapping as in getListObjetoSimplificado: Firebird errors keep their full
                // ToString text.
                throw new Exception(ex.ToString()); ;
            }
            catch (Exception ex)
            {
                // Other errors keep only their message.
                throw new Exception(ex.Message); ;
            }
        }

        /// <summary>
        /// Maps each row of getSqlSelect into a CalculoProduto by column name. Every value passes
        /// through ToString and Convert, so a DBNull in an unguarded column becomes an empty string
        /// and the conversion throws. The query wraps most numeric columns in coalesce, which keeps
        /// them non-null.
        /// </summary>
        private List<CalculoProduto> TransfomarEmLista(FbDataReader dr)
        {
            // Reused across rows. When TryParse fails it sets tipo to the enum's default value,
            // not to the previous row's type.
            EnumTipoNota tipo = EnumTipoNota.E;
            List<CalculoProduto> lProduto = new List<CalculoProduto>();
            while (dr.Read())
            {
                CalculoProduto c = new CalculoProduto();
                c.ItemId = Convert.ToInt64(dr["id_itens"].ToString());
                c.NotaId = Convert.ToInt32(dr["id_nota"].ToString());
                c.ReducaoZId = Convert.ToInt32(dr["id_reducao_z"].ToString());
                c.EquipamentoEcfId = Convert.ToInt32(dr["id_equipamento_ecf"].ToString());
                c.Serie = Convert.ToDecimal(dr["serie"].ToString());
                c.NumeroNota = Convert.ToDecimal(dr["nr_nota"].ToString());
                // dt_emissao has no guard; the SI and SF branches supply fixed date strings for
                // it.
                c.DataEmissaoNota = Convert.ToDateTime(dr["dt_emissao"].ToString());
                c.Produto.ProdutoId = Convert.ToInt32(dr["id_produto"].ToString());
                c.Produto.Codigo = dr["cd_produto"].ToString();
                c.Produto.Descricao = dr["ds_produto"].ToString();
                c.Produto.UnidadeMedida = dr["unidade_medida"].ToString();
                c.Produto.ValorAliquotaIcms = Convert.ToDecimal(dr["vl_aliquota_icms"].ToString()); 
                c.Produto.DataInicialAliq = Convert.ToDateTime(dr["dt_aliq_inicial"].ToString());
                c.Produto.DataFinalAliq = Convert.ToDateTime(dr["dt_aliq_final"].ToString());
                c.SaldoFinal.QuantidadeProduto = Convert.ToDecimal(dr["qtd_saldo_final"].ToString());
                c.SaldoFinal.ValorUnitario = Convert.ToDecimal(dr["vl_unitario"].ToString());
                c.SaldoFinal.ValorTotal = Convert.ToDecimal(dr["vl_total"].ToString());
                // The closing-balance date is NULL when the left join finds nothing and '' in the
                // SI branch; in both cases DataSaldoFinal is left unset.
                if ((dr["dt_saldo_final"] != DBNull.Value) && (!string.IsNullOrEmpty(dr["dt_saldo_final"].ToString())))
                {
                    c.SaldoFinal.DataSaldoFinal = Convert.ToDateTime(dr["dt_saldo_final"].ToString());
                }
                c.SaldoInicial.QuantidadeProduto = Convert.ToDecimal(dr["qtd_saldo_inicial"].ToString());
                c.SaldoInicial.ValorBaseIcms = Convert.ToDecimal(dr["vl_Base_icms_saldo"].ToString());
                c.SaldoInicial.ValorBaseOpPropria = Convert.ToDecimal(dr["vl_base_op_propria_saldo"].ToString());
                // Same guard for the opening-balance date, which is '' in the SF branch and NULL
                // where no saldo_inicial row joined.
                if ((dr["dt_saldo_inicial"] != DBNull.Value) && (!string.IsNullOrEmpty(dr["dt_saldo_inicial"].ToString())))
                {
                    c.SaldoInicial.DataSaldo = Convert.ToDateTime(dr["dt_saldo_inicial"].ToString());
                }
                // For sales rows these two columns hold the sale's base and 0, because UNION named
                // them after the purchase branch.
                c.ValorBase1 = Convert.ToDecimal(dr["vl_base_calc_st"].ToString());
                c.ValorBase2 = Convert.ToDecimal(dr["vl_base_op_propria"].ToString());
                c.QuantidadeItens = Convert.ToDecimal(dr["qtd_produto_itens"].ToString());
                c.Cfop.NumeroCfop = Convert.ToInt32(dr["nr_cfop"].ToString());
                c.Cfop.NumeroCfopComplemento = Convert.ToInt16(dr["nr_cfop_complemento"].ToString());
                c.Cfop.ColunaImpressao.NumeroColuna = Convert.ToInt16(dr["nr_coluna_impressao"].ToString());
                c.ForCli.Cnpj = dr["cnpj"].ToString();
                c.ForCli.InscricaoEstadual = dr["insc_estadual"].ToString();
                c.ForCli.RazaoSocial = dr["razao_social"].ToString();
                c.ForCli.Endereco.Municipio.Uf.Sigla = dr["uf"].ToString();
                // Tipo arrives as the text the query writes, such as E, ED, S, SI or SF, and is
                // parsed by name.
                Enum.TryParse<EnumTipoNota>(dr["Tipo"].ToString(), out tipo);
                c.TipoNotaFiscal = tipo;
                lProduto.Add(c);
            }
            return lProduto;
        }

        /// <summary>
        /// Maps rows of the short query, which returns fewer columns than the full one; fields not
        /// read here are left untouched.
        /// </summary>
        private List<CalculoProduto> TransfomarEmListaSimplificado(FbDataReader dr)
        {
            EnumTipoNota tipo = EnumTipoNota.E;
            List<CalculoProduto> lProduto = new List<CalculoProduto>();
            while (dr.Read())
            {
                CalculoProduto c = new CalculoProduto();
                c.Produto.ProdutoId = Convert.ToInt32(dr["id_produto"].ToString());
                // SI rows carry nr_nota '0', which converts to 0.
                c.NumeroNota = Convert.ToDecimal(dr["nr_nota"].ToString());
               
                // SI rows return '' for dt_emissao, so DataEmissaoNota is set only for purchase
                // rows.
                if ((dr["dt_emissao"] != DBNull.Value) && (!string.IsNullOrEmpty(dr["dt_emissao"].ToString())))
                {
                    c.DataEmissaoNota = Convert.ToDateTime(dr["dt_emissao"].ToString());
                }
                c.ForCli.Cnpj = dr["cnpj"].ToString();
                c.ForCli.RazaoSocial = dr["razao_social"].ToString();
                c.ValorBase1 = Convert.ToDecimal(dr["vl_base_calc_st"].ToString());
                c.ValorBase2 = Convert.ToDecimal(dr["vl_base_op_propria"].ToString());
                // Item quantity comes from qtd_produto here, not from qtd_produto_itens as in the
                // full mapper.
                c.QuantidadeItens = Convert.ToDecimal(dr["qtd_produto"].ToString());

                c.SaldoInicial.QuantidadeProduto = Convert.ToDecimal(dr["qtd_produto_saldo"].ToString());
                c.SaldoInicial.ValorBaseOpPropria = Convert.ToDecimal(dr["vl_base_op_propria_saldo"].ToString());
                c.SaldoInicial.ValorBaseIcms = Convert.ToDecimal(dr["vl_Base_icms"].ToString());
                // dt_saldo is NULL for purchase rows that have no matching opening balance.
                if ((dr["dt_saldo"] != DBNull.Value) && (!string.IsNullOrEmpty(dr["dt_saldo"].ToString())))
                {
                    c.SaldoInicial.DataSaldo = Convert.ToDateTime(dr["dt_saldo"].ToString());
                }
                // For purchase rows the CFOP comes from the cfop table; for SI rows it comes from
                // saldo_inicial's own columns.
                c.Cfop.NumeroCfop = Convert.ToInt32(dr["nr_cfop"].ToString());
                c.Cfop.NumeroCfopComplemento = Convert.ToInt16(dr["nr_cfop_complemento"].ToString());
                Enum.TryParse<EnumTipoNota>(dr["Tipo"].ToString(), out tipo);
                c.TipoNotaFiscal = tipo;
                lProduto.Add(c);
            }
            return lProduto;
        }

        /// <summary>
        /// Disposes the context from the most recent query if one was created; that context was
        /// already disposed once by its using block.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
            {
                _db.Dispose();
            }
        }
    }
}

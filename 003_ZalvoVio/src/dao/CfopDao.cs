/*
 * Maps Cfop objects to the cfop table for insert, update, delete and filtered reads. Each
 * operation builds an FbCommand, then creates a short-lived Cat17Context in a using block,
 * attaches its connection and runs the command, so no connection outlives a call. Reads go through
 * TransfomarEmLista, which must finish reading rows before the using block disposes the context.
 * The _db field holds only the most recent context, which Dispose closes again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.abstracts;
using ZalvoVio.model;

namespace ZalvoVio.dao
{
    /// <summary>
    /// Classe responsavel para manipular dados no banco de dados
    /// </summary>
    public class CfopDao : AbstractDaoCadastroPadrao<Cfop>, IDisposable
    {
        /// <summary>
        /// Each operation's using block reassigns this field, so once that operation returns it
        /// refers to a context that is already disposed.
        /// </summary>
        private Cat17Context _db;

        public override string getSqlInsert()
        {
            return "insert into cfop " +
                      "(nr_cfop, " +
                      "nr_cfop_complemento, " +
                      "nr_coluna_impressao, " +
                      "nr_coluna_veiculo, " +
                      "ds_cfop ) " +
                       "values " +
                      "(@nr_cfop, " +
                      "@nr_cfop_complemento, " +
                      "@nr_coluna_impressao, " +
                      "@nr_coluna_veiculo, " +
                      "@ds_cfop)";
        }

        public override string getSqlUpdate()
        {
            // The row is chosen by CfopId and every other column is overwritten, so the object
            // must carry all current values.
            return "update cfop set nr_cfop = @nr_cfop, " +
                                         "nr_cfop_complemento = @nr_cfop_complemento, " +
                                         "nr_coluna_impressao = @nr_coluna_impressao, " +
                                         "nr_coluna_veiculo = @nr_coluna_veiculo, " +
                                         "ds_cfop = @ds_cfop " +
                                   "where id = @id ";
        }

        public override string getSqlDelete()
        {
            return "delete from cfop where id = @id ";
        }

        public override string getSqlSelect()
        {
            var cmm = "select " +
                           "c.id, " +
                           "c.nr_cfop, " +
                           "c.nr_cfop_complemento, " +
                           "c.nr_coluna_impressao, " +
                           "c.nr_coluna_veiculo, " +
                           "c.ds_cfop " +
                      "from cfop c";
            return cmm;
        }

        public override string getSqlOrderBy()
        {
            return " order by c.nr_cfop";
        }

        public override void Insert(Cfop obj)
        {
            var cmd = new FbCommand();
            cmd.CommandText = getSqlInsert();
            cmd.Parameters.AddWithValue("@nr_cfop", obj.NumeroCfop);
            cmd.Parameters.AddWithValue("@nr_cfop_complemento", obj.NumeroCfopComplemento);
            // The print column is taken from the nested ColunaImpressao object, which must be
            // non-null.
            cmd.Parameters.AddWithValue("@nr_coluna_impressao", obj.ColunaImpressao.NumeroColuna);
            cmd.Parameters.AddWithValue("@nr_coluna_veiculo", obj.NuneroColunaVeiculo);
            cmd.Parameters.AddWithValue("@ds_cfop", obj.Descricao);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override void Update(Cfop obj)
        {
            var cmd = new FbCommand();
            cmd.CommandText = getSqlUpdate();
            cmd.Parameters.AddWithValue("@nr_cfop", obj.NumeroCfop);
            cmd.Parameters.AddWithValue("@nr_cfop_complemento", obj.NumeroCfopComplemento);
            cmd.Parameters.AddWithValue("@nr_coluna_impressao", obj.ColunaImpressao.NumeroColuna);
            cmd.Parameters.AddWithValue("@nr_coluna_veiculo", obj.NuneroColunaVeiculo);
            cmd.Parameters.AddWithValue("@ds_cfop", obj.Descricao);
            cmd.Parameters.AddWithValue("@id", obj.CfopId);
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

        public override Cfop GetById(int idObj)
        {
            // The id is formatted into the SQL text; for idObj 7 the query ends in " where c.id =
            // 7 order by c.nr_cfop".
            string sqlFilter = string.Format(" where c.id = {0}", idObj);

            // The list is built while the connection is still open; FirstOrDefault yields null
            // when no row matches.
            using (_db = new Cat17Context())
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + sqlFilter + getSqlOrderBy())).FirstOrDefault();
        }

        public override List<Cfop> Get(Cfop obj)
        {
            var cmd = new FbCommand();

            var sqlFilter = string.Empty;

            // With a null filter object no where clause is added, and all rows come back in
            // nr_cfop order.
            if (obj != null)
            {
                // The first criterion that is set adds " where" and each later one adds " and";
                // zero ids or numbers and empty descriptions are ignored.
                if (obj.CfopId > 0)
                    sqlFilter += string.Format(sqlFilter == "" ? " where c.id = {0}" : " and c.id = {0}", obj.CfopId);
                if (obj.NumeroCfop > 0)
                    sqlFilter += string.Format(sqlFilter == "" ? " where c.nr_cfop = {0}" : " and c.nr_cfop = {0}", obj.NumeroCfop);
                if (!string.IsNullOrEmpty(obj.Descricao))
                {
                    sqlFilter += sqlFilter == "" ? " where c.ds_cfop like @ds_cfop" : " and c.ds_cfop like @ds_cfop";
                    // Only the description is sent as a parameter, wrapped in % so it matches
                    // anywhere in ds_cfop.
                    cmd.Parameters.AddWithValue("@ds_cfop", "%" + obj.Descricao + "%");
                }
                // TipoCfop E keeps numbers below 4000 and S keeps numbers above it, so a code of
                // exactly 4000 matches neither; for NumeroCfop 5102 with S the filter becomes "
                // where c.nr_cfop = 5102 and c.nr_cfop > 4000".
                if (obj.TipoCfop == enumerators.EnumTipoNota.E)
                    sqlFilter += string.Format(sqlFilter == "" ? " where c.nr_cfop < {0}" : " and c.nr_cfop < {0}", 4000);
                if (obj.TipoCfop == enumerators.EnumTipoNota.S)
                    sqlFilter += string.Format(sqlFilter == "" ? " where c.nr_cfop > {0}" : " and c.nr_cfop > {0}", 4000);
            }

            using (_db = new Cat17Context())
            {
                cmd.CommandText = getSqlSelect() + sqlFilter + getSqlOrderBy();
                cmd.Connection = _db.ObterConexao();
                return TransfomarEmLista(cmd.ExecuteReader());
            }
        }

        private List<Cfop> TransfomarEmLista(FbDataReader dr)
        {
            var lst = new List<Cfop>();

            while (dr.Read())
            {
                var obj = new Cfop();
                // Columns are read by name, so they must match the names in getSqlSelect; a null
                // numeric column makes the Convert call throw.
                obj.CfopId = Convert.ToInt32(dr["id"]);
                obj.NumeroCfop = Convert.ToInt32(dr["nr_cfop"]);
                obj.NumeroCfopComplemento = Convert.ToInt16(dr["nr_cfop_complemento"]);
                obj.ColunaImpressao.NumeroColuna = Convert.ToInt16(dr["nr_coluna_impressao"]);
                // The column description is not stored in cfop; for each row it is looked up
                // through ColunaImpressaoBll using the number just read.
                obj.ColunaImpressao.DescricaoColuna = ZalvoVio.bll.ColunaImpressaoBll.getObjeto(obj.ColunaImpressao.NumeroColuna).DescricaoColuna;
                obj.NuneroColunaVeiculo = Convert.ToInt16(dr["nr_coluna_veiculo"]);
                obj.Descricao = dr["ds_cfop"].ToString();

                lst.Add(obj);
            }
            return lst;
        }

        public void Dispose()
        {
            _db.Dispose();
        }

    }
}

/*
 * Records and queries the import log kept in the log_cadastro table of a Firebird database. Writes
 * go through parameterized FbCommand objects. Reads concatenate getSqlSelect, an optional where
 * clause and getSqlOrderBy, then map the reader's rows with TransfomarEmLista. Each public
 * operation opens its own Cat17Context inside a using block and stores it in _db, so no connection
 * is kept between calls. AtualizaExclusao cancels a log by updating its row rather than removing
 * it.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;
using ZalvoVio.entity;
using ZalvoVio.enumerators;


namespace ZalvoVio.dao
{
    public class LogCadastroDao : IDisposable
    {

        /// <summary>
        /// Holds the context from the most recent call; each using block already disposes it when
        /// that call ends, and Dispose acts on whatever was stored last.
        /// </summary>
        private Cat17Context _db;

        public string getSqlInsert() {
            return "insert into log_cadastro (dt_importacao, hr_importacao, nm_arquivo, qtd_reg_total, qtd_reg_corretos, qtd_reg_incorretos, tp_importacao, nr_log, id_empresa, ano_mes_referencia, tp_cadastro, id_usuario_importacao ) values (@dt_importacao, @hr_importacao, @nm_arquivo, @qtd_reg_total, @qtd_reg_corretos, @qtd_reg_incorretos, @tp_importacao, @nr_log, @id_empresa, @ano_mes_referencia, @tp_cadastro, @id_usuario_importacao)";
        }

        public string getSqlAtualizaEclusao()
        {
            return "update log_cadastro set dt_exclusao = @dt_exclusao, hr_exclusao = @hr_exclusao, motivo_exclusao = @motivo_exclusao, esta_cancelado = @esta_cancelado, id_usuario_exclusao = @id_usuario_exclusao where id = @id ";
        }

        public string getSqlSelect() {
            // The importing user is inner-joined, so a log whose id_usuario_importacao has no
            // usuario row is never returned. The cancelling user is left-joined, so its columns
            // are null for logs never cancelled. The trailing space lets a where clause be
            // appended directly.
            return "select lg.id, lg.dt_importacao, lg.hr_importacao, lg.nm_arquivo, lg.qtd_reg_total, lg.qtd_reg_corretos, lg.qtd_reg_incorretos, lg.tp_importacao, lg.nr_log, lg.id_empresa, lg.dt_exclusao, lg.hr_exclusao, lg.motivo_exclusao, lg.ano_mes_referencia, lg.esta_cancelado, lg.tp_cadastro, ui.id as id_usuario_importacao, ui.nm_usuario as nm_usuario_importacao, ue.id as id_usuario_exclusao, ue.nm_usuario as nm_usuario_exclusao from log_cadastro lg inner join usuario ui on (ui.id = lg.id_usuario_importacao) left join usuario ue on (ue.id = lg.id_usuario_exclusao) ";
        }

        public string getSqlOrderBy()
        {
            return " order by lg.dt_importacao";
        }

        public void Insert(LogCadastro obj)
        {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlInsert();
            
            cmd.Parameters.AddWithValue("@dt_importacao", obj.DataImportacao);
            cmd.Parameters.AddWithValue("@hr_importacao", obj.HoraImportacao);
            // Only the file name is stored, without its directory: a NomeArquivo of
            // C:\dados\lote.txt is saved as lote.txt.
            cmd.Parameters.AddWithValue("@nm_arquivo", Path.GetFileName(obj.NomeArquivo));
            cmd.Parameters.AddWithValue("@qtd_reg_total", obj.QuantidadeRegistroTotal);
            cmd.Parameters.AddWithValue("@qtd_reg_corretos", obj.QuantidadeRegistrosCorretos);
            cmd.Parameters.AddWithValue("@qtd_reg_incorretos", obj.QuantidadeRegistrosIncorretos);
            cmd.Parameters.AddWithValue("@tp_importacao", obj.TipoImportacao);
            cmd.Parameters.AddWithValue("@nr_log", obj.NumeroLog);
            cmd.Parameters.AddWithValue("@id_empresa", obj.EmpresaId);
            cmd.Parameters.AddWithValue("@ano_mes_referencia", obj.AnoMesReferencia);
            // TipoCadastro is stored as its integer value, which TransfomarEmLista turns back into
            // the enum with Enum.TryParse.
            cmd.Parameters.AddWithValue("@tp_cadastro", (int)obj.TipoCadastro);
            // UsuarioImportacao must be set, and its id must match a usuario row for the log to
            // appear in later selects, which inner-join on it.
            cmd.Parameters.AddWithValue("@id_usuario_importacao", obj.UsuarioImportacao.UsuarioId);
            
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Marks a log as cancelled instead of deleting it: it records who cancelled it, when and
        /// why, and sets esta_cancelado to EnumSimNao.Sim. Only LogCadastroId, the exclusion fields
        /// and UsuarioExclusao are read from obj.
        /// </summary>
        public void AtualizaExclusao(LogCadastro obj) {
            FbCommand cmd = new FbCommand();
            cmd.CommandText = getSqlAtualizaEclusao();
            // Parameters are added in a different order from the SQL text; they are bound by their
            // @ names.
            cmd.Parameters.AddWithValue("@id_usuario_exclusao", obj.UsuarioExclusao.UsuarioId);
            cmd.Parameters.AddWithValue("@dt_exclusao", obj.DataExclusao);
            cmd.Parameters.AddWithValue("@hr_exclusao", obj.HoraExclusao);
            cmd.Parameters.AddWithValue("@motivo_exclusao", obj.MotivoExclusao);
            cmd.Parameters.AddWithValue("@esta_cancelado", (int)enumerators.EnumSimNao.Sim);
            cmd.Parameters.AddWithValue("@id", obj.LogCadastroId);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public LogCadastro GetById(int idObj)
        { 
            // The id is formatted into the text. FirstOrDefault returns null when no row has that
            // id, and unlike Get no company filter applies here.
            string sql = string.Format(" where lg.id = {0}", idObj);
            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + sql + getSqlOrderBy())).FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds the where clause one filter at a time: the first filter that applies opens with
        /// where, and every later one with and. A filter is skipped when its field is zero, empty
        /// or the Null enum member. For example, NumeroLog 7 and a TipoImportacao of value 2 give
        /// where lg.nr_log = '7' and lg.tp_importacao = 2, followed by the company filter.
        /// </summary>
        public List<LogCadastro> Get(LogCadastro obj)
        {
            string criterioPesquisa = string.Empty;
            if (obj != null) {

                if (obj.LogCadastroId > 0)
                {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where lg.id = {0}" : " and lg.id = {0}", obj.LogCadastroId);
                }

                if (!string.IsNullOrEmpty(obj.NumeroLog))
                {
                    // Single quotes are doubled so the value stays inside the SQL string literal;
                    // O'K becomes O''K.
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where lg.nr_log = '{0}'" : " and lg.nr_log = '{0}'", obj.NumeroLog.Replace("'", "''"));
                }

                // The enum's GetHashCode result is written into the SQL as its number; a value of
                // zero or less adds no type filter.
                if (obj.TipoImportacao.GetHashCode() > 0) {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where lg.tp_importacao = {0}" : " and lg.tp_importacao = {0}", obj.TipoImportacao.GetHashCode());
                }

                // DataImportacao is the start and dataImportacaoFinal the end of the range, both
                // formatted as day.month.year literals; between includes both ends.
                if (obj.dataImportacaoFinal != null) {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where lg.dt_importacao between '{0:dd.MM.yyyy}' and '{1:dd.MM.yyyy}'" : " and lg.dt_importacao between '{0:dd.MM.yyyy}' and '{1:dd.MM.yyyy}'", obj.DataImportacao, obj.dataImportacaoFinal);
                }

                // UsuarioImportacao is read even when no user filter is wanted, so obj must carry
                // a non-null UsuarioImportacao.
                if (obj.UsuarioImportacao.UsuarioId > 0) {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where ui.id = {0}" : " and ui.id = {0}", obj.UsuarioImportacao.UsuarioId);
                }
                
                if (obj.AnoMesReferencia > 0) {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where lg.ano_mes_referencia = {0}" : " and lg.ano_mes_referencia = {0}", obj.AnoMesReferencia);
                }

                if (obj.EstaCancelado != EnumSimNao.Null) {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where lg.esta_cancelado = {0}" : " and lg.esta_cancelado = {0}", obj.EstaCancelado.GetHashCode());
                }

                if (obj.TipoCadastro != EnumTipoCadastro.Null) {
                    criterioPesquisa += string.Format(criterioPesquisa == "" ? " where lg.tp_cadastro = {0}" : " and lg.tp_cadastro = {0}", obj.TipoCadastro.GetHashCode());
                }

            }

            // This is appended whether or not obj is null, so results are always limited to the
            // company in PeriodoSelecionado.EmpresaId. With obj null the whole clause is just
            // where lg.id_empresa = that id.
            criterioPesquisa += string.Format(criterioPesquisa == "" ? " where lg.id_empresa = {0}" : " and lg.id_empresa = {0}", PeriodoSelecionado.EmpresaId);


            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + criterioPesquisa + getSqlOrderBy()));
            }
        }

        /// <summary>
        /// Reads every row of dr into a new LogCadastro. UsuarioImportacao and UsuarioExclusao are
        /// written to directly, so LogCadastro must create those objects itself.
        /// </summary>
        private List<LogCadastro> TransfomarEmLista(FbDataReader dr)
        {
            List<LogCadastro> lista = new List<LogCadastro>();
            while (dr.Read())
            {
                LogCadastro _obj = new LogCadastro();
                _obj.LogCadastroId = Convert.ToInt32(dr["id"]);
                _obj.EmpresaId = Convert.ToInt32(dr["id_empresa"]);
                _obj.DataImportacao = Convert.ToDateTime(dr["dt_importacao"]);
                _obj.HoraImportacao = dr["hr_importacao"].ToString();
                _obj.NomeArquivo = dr["nm_arquivo"].ToString();
                _obj.QuantidadeRegistroTotal = Convert.ToInt32(dr["qtd_reg_total"]);
                _obj.QuantidadeRegistrosCorretos = Convert.ToInt32(dr["qtd_reg_corretos"]);
                _obj.QuantidadeRegistrosIncorretos = Convert.ToInt32(dr["qtd_reg_incorretos"]);
                _obj.NumeroLog = dr["nr_log"].ToString();
                // dt_exclusao is null until a log is cancelled, and DBNull becomes a null
                // DateTime. The exclusion text columns become empty strings in that case, since
                // DBNull.ToString returns an empty string.
                _obj.DataExclusao = dr["dt_exclusao"] is DBNull ? null : (DateTime?)Convert.ToDateTime(dr["dt_exclusao"]);
                _obj.HoraExclusao = dr["hr_exclusao"].ToString();
                _obj.MotivoExclusao = dr["motivo_exclusao"].ToString();
                _obj.UsuarioImportacao.UsuarioId = Convert.ToInt32(dr["id_usuario_importacao"]);
                _obj.UsuarioImportacao.Nome = dr["nm_usuario_importacao"].ToString();
                // With no cancelling user the left join yields null, which is turned into id 0.
                _obj.UsuarioExclusao.UsuarioId = dr["id_usuario_exclusao"] is DBNull ? 0 : Convert.ToInt32(dr["id_usuario_exclusao"]);
                _obj.UsuarioExclusao.Nome = dr["nm_usuario_exclusao"].ToString();
                _obj.AnoMesReferencia = Convert.ToInt32(dr["ano_mes_referencia"]);

                enumerators.EnumTipoImportacao tipo;
                // The column is converted to int and then to a numeric string, which TryParse
                // accepts even when no member has that value. If parsing fails, tipo keeps the
                // enum's default.
                Enum.TryParse(Convert.ToInt32(dr["tp_importacao"]).ToString(), out tipo);
                _obj.TipoImportacao = tipo;

                enumerators.EnumSimNao situacao;
                Enum.TryParse(Convert.ToInt32(dr["esta_cancelado"]).ToString(), out situacao);
                _obj.EstaCancelado = situacao;

                enumerators.EnumTipoCadastro tipoCadastro;
                Enum.TryParse(Convert.ToInt32(dr["tp_cadastro"]).ToString(), out tipoCadastro);
                _obj.TipoCadastro = tipoCadastro;
                
                lista.Add(_obj);
            }
            return lista;
        }

        /// <summary>
        /// Disposes only the context stored by the latest call.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}

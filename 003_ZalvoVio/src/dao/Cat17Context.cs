/*
 * Wraps one Firebird connection per instance. The constructor loads BancoDados settings on first
 * use and opens the connection, and every execute method then runs on that same connection until
 * Dispose closes it. Driver failures are rethrown as a plain Exception that carries only the
 * original message, so the original exception type does not reach callers. Readers it hands out
 * stay bound to the connection, so callers must consume them before disposing the context.
 */
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using ZalvoVio.entity;

namespace ZalvoVio.dao
{
    public class Cat17Context : IDisposable
    {
        readonly FbConnection conn = null;
        readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
        
        public Cat17Context()
        {
            // The connection string is loaded only once; later instances reuse the value
            // BancoDados already holds.
            if (string.IsNullOrEmpty(BancoDados.StringConnection))
                BancoDados.PreencherConfiguracao();
            conn = new FbConnection(BancoDados.StringConnection);
            // Opening here makes a context usable at once, and each new Cat17Context takes its own
            // connection.
            conn.Open();
        }
        
        public void ExecutarComando(string strQuery)
        {
            try
            {
                FbCommand myCommand = new FbCommand();
                myCommand.CommandText = strQuery;
                myCommand.CommandType = System.Data.CommandType.Text;
                myCommand.Connection = conn;

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void ExecutarComandoLote(StringBuilder sb)
        {
            try
            {
                // FbScript splits the builder's text into separate statements, and
                // FbBatchExecution then runs them one after another on this context's connection.
                FbScript fbScript = new FbScript(sb.ToString());
                fbScript.Parse();
                FbBatchExecution fbBatch = new FbBatchExecution(conn);

                fbBatch.AppendSqlStatements(fbScript);
                fbBatch.Execute(true);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void ExecutarComandoLote(StringBuilder sb, FbCommand cmd)
        {
            try
            {
                FbScript fbScript = new FbScript(sb.ToString());
                fbScript.Parse();
                // This overload runs the batch on the given command's connection; only
                // cmd.Connection is used, not its text or parameters.
                FbBatchExecution fbBatch = new FbBatchExecution(cmd.Connection);

                fbBatch.AppendSqlStatements(fbScript);
                fbBatch.Execute(true);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public FbDataReader ExecutarComandoComRetorno(string strQuery)
        {
            try
            {
                FbCommand myCommand = new FbCommand();
                myCommand.CommandText = strQuery;
                myCommand.Connection = conn;

                // The reader is returned open and becomes unusable once this context is disposed,
                // so callers read it fully inside their using block.
                var result = myCommand.ExecuteReader();
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public FbConnection ObterConexao()
        {
            return conn;
        }

        /// <summary>
        /// Closes the FbConnection opened in the constructor, which returns it to the pool.
        /// </summary>
        public void Dispose()
        {
            conn.Dispose();
        }

    }
}

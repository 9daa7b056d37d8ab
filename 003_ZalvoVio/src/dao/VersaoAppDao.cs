/*
 * Reads and updates the application version number held in the table versao_app. Update opens a
 * Cat17Context, runs a parameterized update and disposes the context in finally. getObjeto reads
 * the first row as a long and returns null when the table is empty.
 */
using ZalvoVio.model;
using FirebirdSql.Data.FirebirdClient;
using System;

namespace ZalvoVio.dao
{
    public class VersaoAppDao :IDisposable
    {
        Cat17Context _db;
       
        public string getSqlUpdate()
        {
            // There is no where clause, so every row of versao_app gets the new version.
            return @"update versao_app set versao = @versao";
        }
        public string getSqlSelect()
        {
            return @"select v.versao from versao_app v";
        }

        public void Update(VersaoApp obj)
        {
            FbCommand cmd = new FbCommand(getSqlUpdate());

            cmd.Parameters.AddWithValue("@versao", obj.Versao);

            _db = new Cat17Context();
            try
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                _db.Dispose();
            }
        }

        public VersaoApp getObjeto()
        {
            VersaoApp obj = null;
            _db = new Cat17Context();
            try
            {
                FbDataReader dr = _db.ExecutarComandoComRetorno(getSqlSelect());
                // Only the first row is read. If there are no rows, obj stays null.
                if (dr.Read())
                {
                    obj = new VersaoApp();
                    // The app version is read as Int64.
                    obj.Versao = Convert.ToInt64(dr["versao"]);
                }
                return obj;
            }
            finally
            {
                _db.Dispose();
            }
        }
        public void Dispose()
        {
            _db.Dispose();
        }
    }
}

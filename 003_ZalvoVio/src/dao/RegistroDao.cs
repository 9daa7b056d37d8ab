/*
 * Reads and writes the key held in the registro table and turns it into a Registro with its Demo
 * flag. Each call opens its own Cat17Context in a using block.
 */
using System;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ZalvoVio.model;

namespace ZalvoVio.dao
{
    public class RegistroDao : IDisposable
    {
        private Cat17Context _db;

        #region SQL's

        public string getSqlUpdate()
        {
            // There is no where clause, so every row of registro is given the same key.
            return "update registro set chave = @chave ";
        }

        public string getSqlSelect()
        {
            return "select r.chave from registro r";
        }

        public void Update(Registro obj)
        {
            FbCommand comando = new FbCommand();
            comando.CommandText = getSqlUpdate();
            // The ChaveDescriptografada value passes through entity.Util.criptografar before being
            // stored.
            comando.Parameters.AddWithValue("@chave", entity.Util.criptografar(obj.ChaveDescriptografada));

            using (_db = new Cat17Context())
            {
                comando.Connection = _db.ObterConexao();
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Only the first row is read. No row gives Demo Sim, and an empty stored key throws. A key
        /// equal to DEMO gives Demo Sim and leaves ChaveDescriptografada unset. Any other key is
        /// run through decriptaZenroren and gives Demo Nao.
        /// </summary>
        public Registro getObjeto()
        {
            Registro registro = new Registro();

            using (_db = new Cat17Context())
            {
                FbDataReader dr = _db.ExecutarComandoComRetorno(getSqlSelect());
                if (dr.Read())
                {
                    registro = new Registro();
                    registro.ChaveCriptografada = string.IsNullOrEmpty(dr["chave"].ToString()) ? "" : entity.Util.descriptografar(dr["chave"].ToString());

                    if (string.IsNullOrEmpty(registro.ChaveCriptografada))
                        throw new Exception("Registro inválido !");

                    if (!registro.ChaveCriptografada.Equals("DEMO"))
                        registro.ChaveDescriptografada = ClProtecaoZenroren.Protecao.decriptaZenroren(registro.ChaveCriptografada);
                    
                    registro.Demo = registro.ChaveCriptografada.Equals("DEMO") ? enumerators.EnumSimNao.Sim : enumerators.EnumSimNao.Nao;
                }
                else
                {
                    registro.Demo = enumerators.EnumSimNao.Sim;
                }

                return registro;
            }

        }

        /// <summary>
        /// Disposes the context last held in _db, already disposed by the using block of the call
        /// that set it.
        /// </summary>
        public void Dispose()
        {
            _db.Dispose();
        }

        #endregion
    }
}

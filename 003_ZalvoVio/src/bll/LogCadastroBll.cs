/*
 * Wraps LogCadastroDao to insert log rows, mark them as deleted and read them back, and rethrows
 * any failure as a plain Exception that carries the full text of the original. It also keeps one
 * static batch id for the process, built from the clock on first request. existeLog finds the
 * first non-cancelled log for a month and import type. Each instance creates its own DAO and
 * releases it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZalvoVio.entity;
using ZalvoVio.model;
using ZalvoVio.dao;
using ZalvoVio.dao.bll;
using ZalvoVio.enumerators;

namespace ZalvoVio.bll
{
    public class LogCadastroBll : IDisposable
    {
        private LogCadastroDao logCadastroDao;
        
        public LogCadastroBll()
        {
            logCadastroDao = new LogCadastroDao();
        }

        /// <summary>
        /// Only resets the shared RetornaInconsistencia state; no field of obj is checked.
        /// </summary>
        protected void consistenciaInsert(LogCadastro obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
        }

        protected void consistenciaUpdate(LogCadastro obj)
        {

        }

        public void insert(LogCadastro obj)
        {
            try
            {
                logCadastroDao.Insert(obj);
            }
            catch (SqlException sqlEx)
            {
                // SqlException and other exceptions are rewrapped the same way, with the whole
                // original text as the message.
                throw new Exception(sqlEx.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }


        public void atualizaExclusao(LogCadastro obj)
        {
            try
            {
                logCadastroDao.AtualizaExclusao(obj);
            }
            catch (SqlException sqlEx)
            {
                throw new Exception(sqlEx.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }


        public LogCadastro getObjeto(Int32 idObj)
        {
            try
            {
                return logCadastroDao.GetById(idObj);
            }
            catch (SqlException sqlEx)
            {
                throw new Exception(sqlEx.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public List<LogCadastro> getListObjeto(LogCadastro obj)
        {
            try
            {
                return logCadastroDao.Get(obj);
            }
            catch (SqlException sqlEx)
            {
                throw new Exception(sqlEx.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Static, so every instance shares one batch id until geraLoteImportacao runs again.
        /// </summary>
        private static string loteImportacao = String.Empty;

        public static void geraLoteImportacao()
        {
            // Builds a 14-character yyyyMMddHHmmss stamp from the local clock.
            loteImportacao = DateTime.Now.ToString("yyyyMMdd") + 
                string.Format("{0}{1}{2}", DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"), DateTime.Now.Second.ToString("00"));
        }

        public static string getLoteImportacao()
        {
            // Creates the id on the first call, and later calls return the same value.
            if (String.IsNullOrEmpty(loteImportacao))
            {
                geraLoteImportacao();
            }

            return loteImportacao;
        }



        /// <summary>
        /// Retorna o primeiro LOG de cadastro não cancelado para um TipoImportacao
        /// </summary>
        public LogCadastro existeLog(int mesRef, int anoRef, EnumTipoImportacao tipoImportacao)
        {
            try
            {
                LogCadastro obj = new LogCadastro();

                // Packs year and month as year*100+month, so month 7 fills the last two digits as
                // 07.
                obj.AnoMesReferencia = anoRef * 100 + mesRef;
                obj.TipoImportacao = tipoImportacao;
                obj.EstaCancelado = EnumSimNao.Nao;


                // Passes the filled object to the DAO as the filter for period, type and the
                // not-cancelled flag.
                List<LogCadastro> lista = logCadastroDao.Get(obj);

                // Reuses the variable as the result, so null is returned when no row qualifies.
                obj = null;

                foreach (LogCadastro obj1 in lista)
                {
                    // Rechecks the flag on each returned row and keeps the first match in list
                    // order.
                    if (obj1.EstaCancelado == EnumSimNao.Nao)
                    { 
                        obj = obj1;
                        break;
                    }
                }



                return obj;

            }
            catch (SqlException sqlEx)
            {
                throw new Exception(sqlEx.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Passes disposal on to the DAO created in the constructor.
            logCadastroDao.Dispose();
        }

        #endregion
    }
}

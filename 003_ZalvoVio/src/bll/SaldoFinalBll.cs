/*
 * Thin wrapper over SaldoFinalDao for bulk insertion and three kinds of deletion of closing
 * balances; ReducaoZBll uses it, for example, when a batch is removed. Firebird exceptions are
 * rethrown with their full ToString text, while any other exception keeps only its Message.
 */
using ZalvoVio.dao;
using ZalvoVio.model;
using ZalvoVio.entity;
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ZalvoVio.bll
{
    public class SaldoFinalBll:IDisposable
    {
        private SaldoFinalDao saldoFinalDao;
        public SaldoFinalBll()
        {
            this.saldoFinalDao = new dao.SaldoFinalDao();
        }
        public void insertMassa(List<SaldoFinal> lstObj)
        {
            try
            {
                this.saldoFinalDao.InsertMassa(lstObj);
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
        /// The id is passed to Delete as a product id; the dao decides which rows match.
        /// </summary>
        public void excluir(int idProduto)
        {
            try
            {
                this.saldoFinalDao.Delete(idProduto);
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
        /// Calls the parameterless Delete overload, whose scope the dao defines.
        /// </summary>
        public void excluir()
        {
            try
            {
                this.saldoFinalDao.Delete();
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
        /// ReducaoZBll.excluir calls this for the month and year before removing a batch.
        /// </summary>
        public void excluirTodosRegPorEmpresa(int mes, int ano)
        {
            try
            {
                this.saldoFinalDao.DeleteTodosRegPorPeriodoEEmpresa(mes, ano);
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

        public void Dispose()
        {
            this.saldoFinalDao.Dispose();
        }
    }
}

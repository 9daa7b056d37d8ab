/*
 * Validates and writes NotaEntradaItem rows through a NotaEntradaItemDao field. The static checks
 * report through the shared RetornaInconsistencia. incluir inserts a whole list only when the list
 * check leaves retorno true, using an FbCommand supplied by the caller, so the caller keeps
 * control of the connection and any transaction around it. The remaining methods hand item
 * deletes, batch CFOP changes and reads to the DAO, rethrowing caught exceptions as a plain
 * Exception carrying the original's ToString().
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoVio.bll
{
    public class NfEntradaItensBll : IDisposable
    {
        private NotaEntradaItemDao nfEntradaItensDao;

        public NfEntradaItensBll()
        {
            nfEntradaItensDao = new NotaEntradaItemDao();
        }

        /// <summary>
        /// Static, so it runs without an instance. iniciaVariaveis is called once, before the loop,
        /// so a failure found on one item is not cleared by later valid items.
        /// </summary>
        public static void consistenciaInsert(List<NotaEntradaItem> lstObj, int idNfEntrada)
        {
            RetornaInconsistencia.iniciaVariaveis();

            // Holds the product code of the most recent item that had a Produto. It prefixes later
            // messages, including the id message after the loop.
            String refProduto = String.Empty;
            try
            {
                foreach (NotaEntradaItem obj in lstObj)
                {

                    if (obj.Produto != null)
                    {
                        refProduto = "Produto Ref.: " + obj.Produto.Codigo + ", ";
                    }

                    // A null Produto or null Cfop returns at once; any other failure lets the loop
                    // continue, and a later failing item overwrites mensagem. Example: item A with
                    // quantity 0 followed by a valid item B ends with retorno false and A's
                    // quantity message. Item A with quantity 0 followed by B with a null Cfop
                    // returns with B's CFOP message.
                    if (obj.Produto == null)
                    {
                        RetornaInconsistencia.retorno = false;
                        RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                        RetornaInconsistencia.nomeControl = "id_produto";
                        return;
                    }
                    else if (obj.Produto.ProdutoId <= 0)
                    {
                        RetornaInconsistencia.retorno = false;
                        RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                        RetornaInconsistencia.nomeControl = "id_produto";
                    }
                    else if (obj.Cfop == null)
                    {
                        RetornaInconsistencia.retorno = false;
                        RetornaInconsistencia.mensagem = refProduto + "CFOP" + Util.msnConsistenciaCampoBranco;
                        RetornaInconsistencia.nomeControl = "id_cfop";
                        return;
                    }
                    else if (obj.Cfop.CfopId <= 0)
                    {
                        RetornaInconsistencia.retorno = false;
                        RetornaInconsistencia.mensagem = refProduto + "CFOP" + Util.msnConsistenciaCampoBranco;
                        RetornaInconsistencia.nomeControl = "id_cfop";
                    }
                    else if (obj.QuantidadeProduto <= 0)
                    {
                        RetornaInconsistencia.retorno = false;
                        RetornaInconsistencia.mensagem = refProduto + " QTD. PRODUTO" + Util.msnConsistenciaCampoBranco;
                        RetornaInconsistencia.nomeControl = "qtd_produto";
                    }
                    else if (obj.ValorBaseCalcSt <= 0)
                    {
                        RetornaInconsistencia.retorno = false;
                        RetornaInconsistencia.mensagem = refProduto + "VL. BASE CALC. ST" + Util.msnConsistenciaCampoBranco;
                        RetornaInconsistencia.nomeControl = "vl_base_calc_st";
                    }
                    else if (obj.ValorBaseOpPropria <= 0)
                    {
                        RetornaInconsistencia.retorno = false;
                        RetornaInconsistencia.mensagem = refProduto + "VL. BASE OP. PRÓP" + Util.msnConsistenciaCampoBranco;
                        RetornaInconsistencia.nomeControl = "vl_base_op_propria";
                    }
                }

                // Checked after all items, so with a bad id this message replaces any item
                // message. With an empty list this is the only check, and refProduto stays empty.
                if (idNfEntrada <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = refProduto + "CÓD. NF" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "vl_base_op_propria";
                }
                
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }

        }

        /// <summary>
        /// Checks a single item with an else-if chain, so the first failure is the one reported.
        /// Null Produto and null Cfop are caught before their ids are read.
        /// </summary>
        public static void consistenciaInsertUnitario(NotaEntradaItem obj)
        {
            RetornaInconsistencia.iniciaVariaveis();

            try
            {

                if (obj.Produto == null)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_produto";
                }
                else if (obj.Produto.ProdutoId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_produto";
                }
                else if (obj.Cfop == null)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CFOP" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_cfop";
                }
                else if (obj.Cfop.CfopId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CFOP" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_cfop";
                }
                else if (obj.QuantidadeProduto <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = " QTD. PRODUTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "qtd_produto";
                }
                else if (obj.ValorBaseCalcSt <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VL. BASE CALC. ST" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "vl_base_calc_st";
                }
                else if (obj.ValorBaseOpPropria <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VL. BASE OP. PRÓP " + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "vl_base_op_propria";
                }  
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }

        }

        public void incluir(List<NotaEntradaItem> lstObj, FbCommand cmd, int idNfEntrada)
        {
            try
            {   
                // When the check fails, nothing is inserted and no exception is raised; the caller
                // must read RetornaInconsistencia to find out.
                consistenciaInsert(lstObj, idNfEntrada);
                if (RetornaInconsistencia.retorno == true)
                {
                   // The caller's FbCommand is passed to the DAO as it is, together with the note
                   // id the items belong to.
                   nfEntradaItensDao.Insert(lstObj, cmd, idNfEntrada);
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public void excluir(int idObj)
        {
            try
            {
                nfEntradaItensDao.Delete(idObj);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Returns true when the delete completes. Failures are thrown, so false is never returned.
        /// </summary>
        public bool excluirTodosItensNf(FbCommand cmd, int idNfEntrada)
        {
            bool retorno = false;
            try
            {
                nfEntradaItensDao.DeleteTodosItensNf(cmd, idNfEntrada);
                retorno = true;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return retorno;
        }

        public void alteraCfopLote(int idCfopAtual, int idCfopNovo)
        {
            try
            {
                // Hands the batch change from idCfopAtual to idCfopNovo to the DAO; neither id is
                // validated here.
                nfEntradaItensDao.AlteraCfopLote(idCfopAtual, idCfopNovo);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public void excluiCfopLote(int idCfop)
        {
            try
            {
                nfEntradaItensDao.ExclusaoCfopLote(idCfop);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public NotaEntradaItem getObjeto(int idObj)
        {
            try
            {
                return nfEntradaItensDao.GetById(idObj);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public List<NotaEntradaItem> getListObjeto(NotaEntradaItem obj)
        {
            try
            {
                return nfEntradaItensDao.Get(obj);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public Boolean ExisteNfEntradaItensPorIdProduto(int idProduto)
        {
            // Passes null as the filter to the DAO's Get and searches the result in memory for the
            // product id. An item with a null Produto makes the lambda throw, and that exception
            // is not rewrapped here.
            return getListObjeto(null).FirstOrDefault(x => x.Produto.ProdutoId == idProduto) != null  ? true : false;
             
        }
    

        public void Dispose()
        {
            nfEntradaItensDao.Dispose();
        }


    }
}

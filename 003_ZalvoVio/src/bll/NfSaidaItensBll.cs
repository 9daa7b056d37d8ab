/*
 * Validates and persists the items of an outgoing invoice (nota de saída). Validation fills the
 * static RetornaInconsistencia fields with a flag, a message and a control name, and incluir
 * inserts the list only when the flag stays true. Inserting and deleting all of an invoice's items
 * run on an FbCommand supplied by the caller, while the other operations go through the DAO on
 * their own. Every method rethrows any failure as a plain Exception carrying the original
 * exception's text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZalvoVio.abstracts;
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;
using ClProtecaoZenroren;
using FirebirdSql.Data.FirebirdClient;

namespace ZalvoVio.bll
{
    /// <summary>
    /// Owns one NotaSaidaItemDao for its lifetime, and Dispose releases it.
    /// </summary>
    public class NfSaidaItensBll : IDisposable
    {
        private NotaSaidaItemDao nfSaidaItensDao;

        public NfSaidaItensBll()
        {
            nfSaidaItensDao = new NotaSaidaItemDao();
        }

        /// <summary>
        /// Static so it can be called without an instance; it validates every item and then the
        /// invoice id, leaving the result in RetornaInconsistencia.
        /// </summary>
        public static void consistenciaInsert(List<NotaSaidaItem> lstObj, int idNfSaida)
        {
            RetornaInconsistencia.iniciaVariaveis();
            string mensagemProduto = string.Empty;
            try
            {
                foreach (NotaSaidaItem obj in lstObj)
                {
                    // The prefix is rebuilt for each item that has a product, so messages name the
                    // current item's product code. For example, Codigo "A12" gives "Produto Ref.:
                    // A12, CFOP..." for a missing CFOP.
                    if (obj.Produto != null)
                    {
                        mensagemProduto = "Produto Ref.: " + obj.Produto.Codigo + ", ";
                    }
                    
                    // A null product or a null CFOP ends validation at once. Other failures only
                    // set the flags and let the loop go on, so a later failing item can replace
                    // the message, but retorno stays false because nothing sets it back to true.
                    if (obj.Produto == null)
                    {
                        RetornaInconsistencia.retorno = false;
                        RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                        RetornaInconsistencia.nomeControl = "id_produto";
                        return;
                    }
                    else
                    {
                        // This message carries no product prefix, unlike the CFOP, quantity and
                        // base checks below.
                        if (obj.Produto.ProdutoId <= 0)
                        {
                            RetornaInconsistencia.retorno = false;
                            RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                            RetornaInconsistencia.nomeControl = "id_produto";
                        }
                        else if (obj.Cfop == null)
                        {
                            RetornaInconsistencia.retorno = false;
                            RetornaInconsistencia.mensagem = mensagemProduto + "CFOP" + Util.msnConsistenciaCampoBranco;
                            RetornaInconsistencia.nomeControl = "id_cfop";
                            return;
                        }
                        else
                        {
                            // A CFOP object with an id of zero or less counts as missing, just
                            // like a null one.
                            if (obj.Cfop.CfopId <= 0)
                            {
                                RetornaInconsistencia.retorno = false;
                                RetornaInconsistencia.mensagem = mensagemProduto + "CFOP" + Util.msnConsistenciaCampoBranco;
                                RetornaInconsistencia.nomeControl = "id_cfop";
                            }
                            else if (obj.QuantidadeProduto <= 0)
                            {
                                RetornaInconsistencia.retorno = false;
                                RetornaInconsistencia.mensagem = mensagemProduto + " QTD. PRODUTO" + Util.msnConsistenciaCampoBranco;
                                RetornaInconsistencia.nomeControl = "qtd_produto";
                            }
                            else if ((obj.ValorBaseCalculoSaida <= 0) && ((obj.Cfop.NumeroCfop.Equals("5411")) || (obj.Cfop.NumeroCfop.Equals("5661")) ||
                                (obj.Cfop.NumeroCfop.Equals("5662")) || (obj.Cfop.NumeroCfop.Equals("6411")) || (obj.Cfop.NumeroCfop.Equals("6661")) || (obj.Cfop.NumeroCfop.Equals("6662"))))
                            {
                                // Reached only when the quantity is positive and the base value is
                                // zero or less while NumeroCfop equals one of the six listed
                                // numbers; with any other CFOP, a zero base is accepted. A null
                                // NumeroCfop would throw here and come back out as the rethrown
                                // Exception.
                                RetornaInconsistencia.retorno = false;
                                RetornaInconsistencia.mensagem = mensagemProduto + "VL. BASE CALC. ST" + Util.msnConsistenciaCampoBranco;
                                RetornaInconsistencia.nomeControl = "vl_base_calculo_saida";
                            }
                        }
                    }
                }
                // Checked after the loop, so a bad invoice id overrides any item message and is
                // prefixed with the last item's product text. With an empty list, this is the only
                // check that runs.
                if (idNfSaida <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = mensagemProduto + "CÓD. NF" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "vl_base_op_propria";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Applies the same per-item rules to a single item, without the product prefix in messages
        /// and without the invoice id check.
        /// </summary>
        public static void consistenciaInsertUnitario(NotaSaidaItem obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.Produto == null)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "PRODUTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_produto";
                    return;
                }
                else
                {
                    if (obj.Produto.ProdutoId <= 0)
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
                        return;
                    }
                    else
                    {
                        if (obj.Cfop.CfopId <= 0)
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
                        else if ((obj.ValorBaseCalculoSaida <= 0) && ((obj.Cfop.NumeroCfop.Equals("5411")) || (obj.Cfop.NumeroCfop.Equals("5661")) ||
                                (obj.Cfop.NumeroCfop.Equals("5662")) || (obj.Cfop.NumeroCfop.Equals("6411")) || (obj.Cfop.NumeroCfop.Equals("6661")) || (obj.Cfop.NumeroCfop.Equals("6662"))))
                        {
                            RetornaInconsistencia.retorno = false;
                            RetornaInconsistencia.mensagem = "VL. BASE CALC. ST" + Util.msnConsistenciaCampoBranco;
                            RetornaInconsistencia.nomeControl = "vl_base_calculo_saida";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public void incluir(List<NotaSaidaItem> lstObj, FbCommand cmd, int idNfSaida)
        {
            try
            {
                // Validation overwrites RetornaInconsistencia, so callers read retorno and
                // mensagem after this call to learn whether the insert happened.
                consistenciaInsert(lstObj, idNfSaida);
                if (RetornaInconsistencia.retorno)
                {
                    // Runs on the caller's command, so the insert joins whatever connection and
                    // transaction that command carries; nothing is written when validation fails,
                    // and no exception is thrown in that case.
                    nfSaidaItensDao.Insert(lstObj, cmd, idNfSaida);                    
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }            
       
        public void excluir(long idObj)
        {
            try
            {
                // The long id is narrowed to int for the DAO call.
                nfSaidaItensDao.Delete((int)idObj);
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Passes the whole id list to the DAO in one call, with no validation.
        /// </summary>
        public void delete(List<long> lstIdObj)
        {
            try
            {
                nfSaidaItensDao.Delete(lstIdObj);
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Returns true once the DAO call completes; any failure is rethrown, so false is never
        /// returned.
        /// </summary>
        public bool excluirTodosItensNf(FbCommand cmd, int idNfSaida)
        {
            bool retorno = false;
            try
            {
                // Uses the caller's command, like incluir, so deleting and then re-inserting an
                // invoice's items can share one transaction.
                nfSaidaItensDao.DeleteTodosItensNf(cmd, idNfSaida);
                retorno = true;
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
            return retorno;
        }

        /// <summary>
        /// Moves items from one CFOP id to another through the DAO in one batch, with no validation
        /// of either id.
        /// </summary>
        public void alteraCfopLote(int idCfopAtual, int idCfopNovo)
        {
            try
            {
                nfSaidaItensDao.AlteraCfopLote(idCfopAtual, idCfopNovo);
            }
            catch (SqlException e)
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
                nfSaidaItensDao.ExclusaoCfopLote(idCfop);
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public NotaSaidaItem getObjeto(int idObj)
        {
            try
            {
                return nfSaidaItensDao.GetById(idObj);                
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public List<NotaSaidaItem> getListObjeto(NotaSaidaItem obj)
        {
            try
            {
                return nfSaidaItensDao.Get(obj);
            }
            catch (SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Releases only the DAO; callers should dispose after their last call.
        /// </summary>
        public void Dispose()
        {
            nfSaidaItensDao.Dispose();
        }

    }    
}

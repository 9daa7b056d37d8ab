/*
 * Validates, saves and bulk-deletes product records, using the generic registration base class and
 * static RetornaInconsistencia fields to report the first failing rule. New products get an import
 * batch number before validation, and only the insert path writes a manual log entry. Deleting a
 * whole import batch first collects every product id referenced by entry items, exit items and
 * opening balances, and refuses to delete if any product in the batch is among them. The class
 * holds several DAOs and disposes all of them together.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZalvoVio.abstracts;
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using ClProtecaoZenroren;
using FirebirdSql.Data.FirebirdClient;

namespace ZalvoVio.bll
{
    public class ProdutoBll : AbstractBllCadastroPadrao<Produto>, IDisposable
    {
        private ProdutoDao produtoDao;
        private RegistroBll registroBll;
        /// <summary>
        /// Static and shared by every instance; getListVlAliquotaIcms clears and refills it on each
        /// call and returns this same list object.
        /// </summary>
        private static List<string> lstVlAliquotaIcms = new List<string>();
        private NotaEntradaItemDao nfEntradaItensDao;
        private NotaSaidaItemDao nfSaidaItensDao;
        private SaldoInicialDao saldoInicialDao;
        private SaldoFinalDao saldoFinalDao;

        /// <summary>
        /// Lista com as opções de aliquotas
        /// </summary>
        public static List<string> getListVlAliquotaIcms()
        {
            // Clearing first keeps repeated calls from piling up duplicate entries.
            lstVlAliquotaIcms.Clear();
            // 12,00 18,00 25,00        
            lstVlAliquotaIcms.Add("12,00");
            lstVlAliquotaIcms.Add("18,00");
            lstVlAliquotaIcms.Add("25,00");
            return lstVlAliquotaIcms;
        }

        public ProdutoBll()
        {
            produtoDao = new ProdutoDao();
            registroBll = new RegistroBll();
            nfEntradaItensDao = new NotaEntradaItemDao();
            nfSaidaItensDao = new NotaSaidaItemDao();
            saldoInicialDao = new SaldoInicialDao();
            saldoFinalDao = new SaldoFinalDao();
        }

        /// <summary>
        /// Checks code, description, company, import batch and ICMS rate in that order, and stops
        /// at the first failure.
        /// </summary>
        protected override void ConsistenciaInsert(Produto obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (string.IsNullOrEmpty(obj.Codigo))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cd_produto";
                }
                else if (string.IsNullOrEmpty(obj.Descricao))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DESCRIÇÃO PRODUTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "ds_produto";
                }
                else if (obj.EmpresaId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "EMPRESA" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (string.IsNullOrEmpty(obj.NumeroLogCadastro))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "LOTE IMPORTACAO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "lote_importacao";
                }
                else if (!getListVlAliquotaIcms().Contains(obj.ValorAliquotaIcms.ToString()))
                {
                    // The match is an exact string comparison, so ValorAliquotaIcms.ToString()
                    // under the current culture must give one of the three listed strings, such as
                    // "18,00"; a form like "18" or "18.00" is rejected.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VL ALIQUOTA ICMS" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "vl_aliquota_icms";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// Unlike the insert check, this requires a positive id and does not check the import batch
        /// number.
        /// </summary>
        protected override void ConsistenciaUpdate(Produto obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.ProdutoId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO INTERNO (ID)" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                else if (string.IsNullOrEmpty(obj.Codigo))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cd_produto";
                }
                else if (string.IsNullOrEmpty(obj.Descricao))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DESCRIÇÃO PRODUTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "ds_produto";
                }
                else if (obj.EmpresaId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "EMPRESA" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (!getListVlAliquotaIcms().Contains(obj.ValorAliquotaIcms.ToString()))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "VL ALIQUOTA ICMS" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "vl_aliquota_icms";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public void insertMassa(List<Produto> lstObj)
        {
            try
            {
                // Runs before the bulk insert, so a failure here writes nothing; the list itself
                // is not validated.
                registroBll.registroDemo();
                produtoDao.InsertMassa(lstObj);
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

        public override void Salvar(Produto obj)
        {
            try
            {
                // Set on the inherited state at the start of every save, before either path runs.
                enumTipoImportacao = EnumTipoImportacao.Produto;
                registroBll.registroDemo();
                // Zero means a new product; any other id goes to the update check, which rejects
                // negative ids.
                if (obj.ProdutoId == 0)
                {
                    // The batch number is assigned before validation, so the insert check on
                    // NumeroLogCadastro passes only if getLoteImportacao returns a non-empty
                    // value.
                    obj.NumeroLogCadastro = LogCadastroBll.getLoteImportacao();
                    ConsistenciaInsert(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        produtoDao.Insert(obj);
                        IncluirLogManual();
                    }
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        produtoDao.Update(obj);                        
                    }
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

        public override void Excluir(int idObj)
        {
            try
            {
                produtoDao.Delete(idObj);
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
        /// Deletes every product of one import batch, plus the final balances for the given month
        /// and year, only if none of those products is used anywhere. It returns false and deletes
        /// nothing when any product is referenced.
        /// </summary>
        public bool excluir(string nrLogCadastro, int mes, int ano)
        {
            bool retorno = false;
            try
            {
                // Loads the products of the batch to delete, filtered by NumeroLogCadastro.
                List<Produto> lstProdutos = Get(new Produto() { NumeroLogCadastro =  nrLogCadastro });
                List<int> lstIdProdutos = new List<int>();

                // Collects the product ids used by entry invoice items across all periods, with no
                // duplicates, because of the Contains check.
                foreach (NotaEntradaItem obj in nfEntradaItensDao.Get(new NotaEntradaItem() { NotaEntrada = new NotaEntrada() { filtroPeriodoPesquisa=EnumFiltroPeriodoPesquisa.Todos } }))
                {
                    // Keeps the Windows Forms UI responsive during long loops.
                    Application.DoEvents();
                    if (!lstIdProdutos.Contains(obj.Produto.ProdutoId))
                    {
                        lstIdProdutos.Add(obj.Produto.ProdutoId);
                    }
                }
                foreach (NotaSaidaItem obj in nfSaidaItensDao.Get(new NotaSaidaItem() { NotaSaida=new NotaSaida() { filtroPeriodoPesquisa=EnumFiltroPeriodoPesquisa.Todos } }))
                {
                    Application.DoEvents();
                    if (!lstIdProdutos.Contains(obj.Produto.ProdutoId))
                    {
                        lstIdProdutos.Add(obj.Produto.ProdutoId);
                    }
                }
                // Passing null loads all opening balances, and any product that has one is treated
                // as in use.
                List<SaldoInicial> lstSaldos = saldoInicialDao.Get(null);
                foreach (SaldoInicial obj in lstSaldos)
                {
                    Application.DoEvents();
                    if (!lstIdProdutos.Contains(obj.Produto.ProdutoId))
                    {
                        lstIdProdutos.Add(obj.Produto.ProdutoId);
                    }
                }

                // List.Contains is a linear search, so this check grows with the number of batch
                // products times the number of referenced ids.
                foreach (Produto obj in lstProdutos)
                {
                    Application.DoEvents();
                    if (lstIdProdutos.Contains(obj.ProdutoId))
                    {
                        // One referenced product blocks the whole batch. Nothing has been deleted
                        // yet at this point.
                        return false;
                    }
                }

                // SE CHEGOU AQUI PODE EXCLUIR TODOS OS PRODUTOS
                saldoFinalDao.DeleteTodosRegPorPeriodoEEmpresa(mes, ano);                
                // Runs after the final balances for mes and ano are deleted. An empty batch skips
                // the loop above and still reaches both deletes.
                produtoDao.Delete(nrLogCadastro);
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

        public override Produto GetById(int idObj)
        {
            try
            {
                return produtoDao.GetById(idObj);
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
        /// Looks a product up by its code rather than its internal id.
        /// </summary>
        public Produto getObjeto(string cdProduto)
        {
            try
            {
                return produtoDao.GetByCode(cdProduto);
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
        
        public override List<Produto> Get(Produto obj)
        {
            try
            {
                return produtoDao.Get(obj);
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
        /// Disposes every DAO and the registroBll instance this object created, in turn.
        /// </summary>
        public void Dispose()
        {
            produtoDao.Dispose();
            registroBll.Dispose();
            nfEntradaItensDao.Dispose();
            nfSaidaItensDao.Dispose();
            saldoInicialDao.Dispose();
            saldoFinalDao.Dispose();
        }
    }
}

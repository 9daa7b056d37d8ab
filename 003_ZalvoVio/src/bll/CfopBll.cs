/*
 * Validates and saves CFOP records, passing data between callers and CfopDao. The shared
 * RetornaInconsistencia state carries the result. The validation methods write into that state a
 * pass or fail flag, a message and the name of the control to focus. Salvar then reads the flag to
 * decide whether CfopDao writes the record. If the flag is false, Salvar returns without throwing,
 * so callers must inspect RetornaInconsistencia after calling it. Read, list and delete calls go
 * straight to the DAO. Any exception they raise is rethrown as a plain Exception carrying the
 * original's full ToString text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZalvoVio.abstracts;
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;

namespace ZalvoVio.bll
{
    public class CfopBll : AbstractBllCadastroPadrao<Cfop>
    {
        /// <summary>
        /// Created once per instance in the constructor and used by every persistence call below.
        /// </summary>
        CfopDao cfopDao;
        public CfopBll()
        {
            cfopDao = new CfopDao();
        }

        /// <summary>
        /// Checks fields in a fixed order and records only the first failure, because the rules
        /// form an else-if chain. For example, NumeroCfop 0 together with an empty Descricao
        /// reports only the CFOP number.
        /// </summary>
        protected override void ConsistenciaInsert(Cfop obj)
        {
            // Called before any rule so each validation starts from the state iniciaVariaveis
            // sets. Only the failing branches below set retorno to false.
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.NumeroCfop <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº CFOP" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_cfop";
                }
                else if (obj.NumeroCfopComplemento < 0 || obj.NumeroCfopComplemento > 7)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº CFOP COMPLEMENTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_cfop_complemento";
                }
                else if (obj.ColunaImpressao.NumeroColuna <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº COLUNA IMPRESSÃO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_impressao_coluna";
                }
                else if (string.IsNullOrEmpty(obj.Descricao))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DESCRIÇÃO CFOP";
                    RetornaInconsistencia.nomeControl = "ds_cfop";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// Applies the insert rules plus a leading check that the record already has a positive
        /// CfopId.
        /// </summary>
        protected override void ConsistenciaUpdate(Cfop obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.CfopId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                else if (obj.NumeroCfop <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº CFOP" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_cfop";
                }
                else if (obj.NumeroCfopComplemento < 0 || obj.NumeroCfopComplemento > 7)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº CFOP COMPLEMENTO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_cfop_complemento";
                }
                else if (obj.ColunaImpressao.NumeroColuna <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº COLUNA IMPRESSÃO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_impressao_coluna";
                }
                else if (string.IsNullOrEmpty(obj.Descricao))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "DESCRIÇÃO CFOP";
                    RetornaInconsistencia.nomeControl = "ds_cfop";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// CfopId 0 selects insert and any other value selects update. A negative id, such as -1,
        /// therefore takes the update path and ConsistenciaUpdate rejects it with the CÓDIGO
        /// message.
        /// </summary>
        public override void Salvar(Cfop obj)
        {
            try
            {
                if (obj.CfopId == 0)
                {
                    ConsistenciaInsert(obj);
                    // Reads the flag the consistency call just wrote. The DAO is reached only when
                    // every rule passed.
                    if (RetornaInconsistencia.retorno)
                    {
                        cfopDao.Insert(obj);
                    }
                }
                else {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        cfopDao.Update(obj);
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
                cfopDao.Delete(idObj);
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
        public override Cfop GetById(int idObj)
        {
            try
            {
                return cfopDao.GetById(idObj);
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
        /// The filter object goes to CfopDao.Get unchanged, so its matching rules are defined
        /// there.
        /// </summary>
        public override List<Cfop> Get(Cfop obj)
        {
            try
            {
                return cfopDao.Get(obj);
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
        }
    }

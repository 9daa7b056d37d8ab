/*
 * Validates and stores client/supplier (ForCli) records for the base class that drives cadastro
 * operations. Salvar first derives the inscription type and the phone DDD. It then runs
 * ConsistenciaInsert or ConsistenciaUpdate, which record the first failed rule in the shared
 * entity.RetornaInconsistencia state, and writes through the DAO only while its retorno flag is
 * true. Lookups and deletes pass straight to ForCliDao, and every exception is rewrapped as a
 * plain Exception that carries the original's text. insertMassaForCliUF builds one generic record
 * per registered UF and bulk-inserts them under a single import lot, without going through
 * validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalvoVio.dao;
using ZalvoVio.enumerators;
using ZalvoVio.model;

namespace ZalvoVio.bll
{
    /// <summary>
    /// Fills in AbstractBllCadastroPadrao for ForCli and relies on inherited members such as
    /// enumTipoImportacao, IncluirLogManual and AtualizarExclusaoManual.
    /// </summary>
    public class ForCliBll : abstracts.AbstractBllCadastroPadrao<ForCli>, IDisposable
    {
        /// <summary>
        /// ufDao serves two purposes: it checks that a record's UF is registered, and it lists all
        /// UFs for insertMassaForCliUF.
        /// </summary>
        UfDao ufDao;
        ConfiguracaoSistemaDao configuracaoSistemaDao;
        ForCliDao forCliDao;

        public ForCliBll()
        {
            this.forCliDao = new ForCliDao();
            this.configuracaoSistemaDao = new ConfiguracaoSistemaDao();
            this.ufDao = new UfDao();
        }
      
        /// <summary>
        /// Walks an else-if chain, so only the first failing rule is reported: retorno becomes
        /// false, mensagem holds the text and nomeControl names the related field. Nothing is
        /// thrown for a failed rule; Salvar reads entity.RetornaInconsistencia.retorno afterwards
        /// to decide whether to insert.
        /// </summary>
        protected override void ConsistenciaInsert(ForCli obj)
        {
            entity.RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (String.IsNullOrEmpty(obj.Codigo))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "CÓDIGO" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "cd_for_cli";
                }
                else if (String.IsNullOrEmpty(obj.RazaoSocial))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "RAZÃO SOCIAL" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "razao_social";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Municipio.Uf.Sigla))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "UF" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "uf";
                }
                else if (ufDao.Get(obj.Endereco.Municipio.Uf) == null)
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "UF: " + obj.Endereco.Municipio.Uf.Sigla + ", não cadastrado !";
                    entity.RetornaInconsistencia.nomeControl = "uf";
                }
                else if (String.IsNullOrEmpty(obj.InscricaoEstadual))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "INSC. ESTADUAL" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "insc_estadual";
                }
                else if (String.IsNullOrEmpty(obj.Cnpj))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "CNPJ" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (!entity.Validacoes.validaCnpj(obj.Cnpj))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "CNPJ inválido !";
                    entity.RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (getForCliCnpj(obj.Cnpj) != null)
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "CLIENTE/FORNECEDOR JÁ CADASTRADO !";
                    entity.RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (obj.EmpresaId <=0)
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "EMPRESA" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (obj.TipoInscricao != EnumTipoInscricao.CNPJ && obj.TipoInscricao != EnumTipoInscricao.CPF)
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "TIPO CLIENTE/FORNECEDOR" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "tp_for_cli";
                }
                else if (String.IsNullOrEmpty(obj.NumeroLogCadastro))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "LOTE IMPORTACAO" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "lote_importacao";
                }    
              else if (obj.TipoInscricao == EnumTipoInscricao.CNPJ && !entity.Validacoes.validaInscEstadual(obj.InscricaoEstadual, obj.Endereco.Municipio.Uf.Sigla))
              {
                  entity.RetornaInconsistencia.retorno = false;
                  entity.RetornaInconsistencia.mensagem = "INSC. ESTADUAL inválida" + entity.Util.msnConsistenciaCampoBranco;
                  entity.RetornaInconsistencia.nomeControl = "insc_estadual";
              }
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

        /// <summary>
        /// Uses the same reporting scheme as ConsistenciaInsert, with these differences: there is
        /// no duplicate-CNPJ or lote check, inscrição estadual is required only for the CNPJ type,
        /// and the record Id must be positive.
        /// </summary>
        protected override void ConsistenciaUpdate(ForCli obj)
        {
            entity.RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.ForCliId <= 0)
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "CÓDIGO INTERNO (ID)" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "id";
                }
                if (String.IsNullOrEmpty(obj.Codigo))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "CÓDIGO" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "cd_for_cli";
                }
                else if (String.IsNullOrEmpty(obj.RazaoSocial))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "RAZÃO SOCIAL" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "razao_social";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Municipio.Uf.Sigla))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "UF" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "uf";
                }
                else if (ufDao.Get(obj.Endereco.Municipio.Uf) == null)
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "UF: " + obj.Endereco.Municipio.Uf.Sigla + ", não cadastrado !";
                    entity.RetornaInconsistencia.nomeControl = "uf";
                }

                else if (obj.TipoInscricao == EnumTipoInscricao.CNPJ && String.IsNullOrEmpty(obj.InscricaoEstadual))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "INSC. ESTADUAL" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "insc_estadual";
                }
                else if (obj.TipoInscricao == EnumTipoInscricao.CNPJ && !entity.Validacoes.validaInscEstadual(obj.InscricaoEstadual, obj.Endereco.Municipio.Uf.Sigla))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "INSC. ESTADUAL inválida" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "insc_estadual";
                }
                else if (String.IsNullOrEmpty(obj.Cnpj))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "CNPJ" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (!entity.Validacoes.validaCnpj(obj.Cnpj))
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "CNPJ inválido !";
                    entity.RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (obj.EmpresaId <= 0)
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "EMPRESA" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "id_empresa";
                }
                else if (obj.TipoInscricao != EnumTipoInscricao.CNPJ && obj.TipoInscricao != EnumTipoInscricao.CPF)
                {
                    entity.RetornaInconsistencia.retorno = false;
                    entity.RetornaInconsistencia.mensagem = "TIPO CLIENTE/FORNECEDOR" + entity.Util.msnConsistenciaCampoBranco;
                    entity.RetornaInconsistencia.nomeControl = "tp_for_cli";
                }  

            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

        /// <summary>
        /// Hands the list to the DAO unchanged: no ConsistenciaInsert, no type or DDD derivation
        /// and no manual log entry.
        /// </summary>
        public void insertMassa(List<ForCli> lstObj)
        {
            forCliDao.InsertMassa(lstObj);
        }

     
        /// <summary>
        /// Derives fields, validates, then writes. A validation failure returns without an
        /// exception and leaves the reason in entity.RetornaInconsistencia, so callers must check
        /// retorno after this call.
        /// </summary>
        public override void Salvar(ForCli obj)
        {
            try
            {
                enumTipoImportacao = EnumTipoImportacao.Cliente_Fornecedor;

                // Cnpj must be non-null here. A value of fourteen zeros sets the type to CPF and
                // anything else sets CNPJ, so the caller's TipoInscricao is always replaced and
                // the tipo rule in both consistency methods cannot fail for records saved this
                // way.
                if (obj.Cnpj.Equals("00000000000000"))
                {
                    obj.TipoInscricao = EnumTipoInscricao.CPF;
                }
                else
                {
                    obj.TipoInscricao = EnumTipoInscricao.CNPJ;
                }
                
                // DDD is the first three characters of Telefone, so "0113333-4444" gives "011". A
                // non-empty number shorter than three characters makes Substring throw, and that
                // exception is rewrapped below. ContatoTelefonico must be non-null.
                if (!String.IsNullOrEmpty(obj.ContatoTelefonico.Telefone))
                {
                    obj.ContatoTelefonico.Ddd = obj.ContatoTelefonico.Telefone.Substring( 0, 3);
                }
                else
                {
                    obj.ContatoTelefonico.Ddd = "";
                }
                
                // ForCliId 0 means a new record. Any other value, negatives included, takes the
                // update path, where ConsistenciaUpdate rejects an Id of zero or less.
                if (obj.ForCliId == 0)//IF DE INSERSAO
                {
                    // The lot number is assigned before validation so that the lote rule in
                    // ConsistenciaInsert can pass. IncluirLogManual runs only after a successful
                    // insert; the update path writes no manual log here.
                    obj.NumeroLogCadastro = LogCadastroBll.getLoteImportacao();
                    ConsistenciaInsert(obj);
                    if (entity.RetornaInconsistencia.retorno)
                    {
                        forCliDao.Insert(obj);
                        IncluirLogManual();
                    }
                }
                else //ELSE DE UPDATE
                {
                    ConsistenciaUpdate(obj);
                    if (entity.RetornaInconsistencia.retorno)
                    {
                        forCliDao.Update(obj);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

        /// <summary>
        /// AtualizarExclusaoManual runs before the delete, so if it throws, the row is not deleted.
        /// </summary>
        public override void Excluir(int idObj)
        {
            try
            {
                this.AtualizarExclusaoManual(idObj);
                forCliDao.Delete(idObj);
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

        /// <summary>
        /// Deletes every record of one import lot, such as the batch written by
        /// insertMassaForCliUF. Returns true on success; any failure throws, so false is never
        /// returned.
        /// </summary>
        public Boolean excluir(string nrLogCadastro)
        {
            Boolean r = false;
            try
            {
                forCliDao.Delete(nrLogCadastro);
                r = true;
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
            return r;
        }


        public override ForCli GetById(int idObj)
        {
            try
            {
                return forCliDao.GetById(idObj);
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

        /// <summary>
        /// Looks up a record by its business Codigo rather than by its numeric Id.
        /// </summary>
        public ForCli getObjeto(String cdForCli)
        {
            try
            {
                return forCliDao.GetByCode(cdForCli);
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

        public override  List<ForCli> Get(ForCli obj)
        {
            try
            {
                return forCliDao.Get(obj);
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

    

        /// <summary>
        /// Builds a new ForCli with only Cnpj assigned, uses it as the filter for forCliDao.Get,
        /// and returns the first match or null when there is none. A null or empty cnpj returns
        /// null without querying.
        /// </summary>
        public ForCli getForCliCnpj(string cnpj)
        {
            try
            {
                if (!String.IsNullOrEmpty(cnpj))
                {
                    ForCli forCli = new ForCli();
                    forCli.Cnpj = cnpj;
                    List<ForCli> lstForCli = forCliDao.Get(forCli);
                    if (lstForCli.Count > 0)
                    {
                        return lstForCli[0];
                    }
                    return null;
                }
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
            return null;
        }

        /// <summary>
        /// Passes through to the DAO's highest-Id query; exceptions are rewrapped like everywhere
        /// else in this class.
        /// </summary>
        public int retornaMaiorIdForCli()
        {
            try
            {
                return forCliDao.RetornaMaiorIdForCli();
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

        /// <summary>
        /// Get(null) fetches with no filter object, and any returned row makes this true; the whole
        /// list is loaded just to test its count.
        /// </summary>
        public Boolean existeForCliCadastrado()
        {
            try
            {
                return forCliDao.Get(null).Count > 0;
            }
            catch (System.Data.SqlClient.SqlException erro)
            {
                throw new Exception(erro.ToString());
            }
            catch (Exception erro)
            {
                throw new Exception(erro.ToString());
            }
        }

        /// <summary>
        /// Builds one placeholder record per UF from ufDao.Get(null), sorted by Sigla, and gives
        /// them all one lot number, which lets excluir(nrLogCadastro) remove the batch together.
        /// Codigo counts up from 1 in sort order: for UFs AC, AL, AM the records get codes "1",
        /// "2", "3" and names "DIVERSOS AC", "DIVERSOS AL", "DIVERSOS AM".
        /// </summary>
        public void insertMassaForCliUF(int empresaId)
        {
            List<ForCli> lstForCliUF = new List<ForCli>();
            ForCli forCliUF;
            int cdForCli = 0;
            String nrLogCadastro = LogCadastroBll.getLoteImportacao();

            foreach (Uf uf in ufDao.Get(null).OrderBy(x => x.Sigla))
            {
                forCliUF = new ForCli();
                forCliUF.ForCliId = 0;
                forCliUF.RazaoSocial = "DIVERSOS " + uf.Sigla;
                // The fourteen-zero Cnpj is paired with TipoInscricao CPF, the same pairing Salvar
                // applies. InscricaoEstadual "ISENTO" is stored as-is because insertMassa skips
                // validation.
                forCliUF.Cnpj = "00000000000000";
                forCliUF.Endereco.Logradouro = "";
                forCliUF.Endereco.Numero = "";
                forCliUF.Endereco.Complemento = "";
                forCliUF.Endereco.Bairro = "";
                // The UF sigla doubles as the municipality name. Endereco, Municipio and Uf are
                // dereferenced directly, so the ForCli constructor must have created them.
                forCliUF.Endereco.Municipio.NomeMunicipio = uf.Sigla;
                forCliUF.Endereco.Municipio.Uf.Sigla = uf.Sigla;
                forCliUF.Endereco.Cep = "";
                forCliUF.ContatoTelefonico.Ddd = "";
                forCliUF.ContatoTelefonico.Telefone = "";
                forCliUF.ContatoTelefonico.Ramal = "";
                forCliUF.ContatoTelefonico.Fax = "";
                forCliUF.TipoInscricao = EnumTipoInscricao.CPF;
                forCliUF.InscricaoEstadual = "ISENTO";
                forCliUF.EmpresaId = empresaId;
                // The counter starts at 1 on every call, independent of any codes already stored.
                forCliUF.Codigo = (++cdForCli).ToString();
                forCliUF.NumeroLogCadastro = nrLogCadastro;
                lstForCliUF.Add(forCliUF);
            }
            this.insertMassa(lstForCliUF);
        }

        /// <summary>
        /// Releases forCliDao; ufDao and configuracaoSistemaDao are not disposed here.
        /// </summary>
        public void Dispose()
        {
            this.forCliDao.Dispose();
        }
    }
}

/*
 * Validates and saves company records, then sets the status of each new company's CNPJ. Salvar
 * picks insert or update from EmpresaId, runs the matching consistency check, and writes through
 * EmpresaDao only if RetornaInconsistencia.retorno is still true afterwards. Each check resets
 * that shared result and records only the first failing rule's message and control name. On insert
 * it also calls ForCliBll with the new id and then blocks the new CNPJ, and that block step runs a
 * check of its own that overwrites the shared result. Most methods rewrap failures as a plain
 * Exception carrying the original's text.
 */
using ZalvoVio.abstracts;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using ZalvoVio.entity;
using ZalvoVio.dao;
using System.Data.SqlClient;

namespace ZalvoVio.bll
{
    /// <summary>
    /// Callers read the outcome of Salvar from RetornaInconsistencia, not from a return value, and
    /// Dispose releases the DAO held by the instance.
    /// </summary>
    public class EmpresaBll : AbstractBllCadastroPadrao<Empresa>, IDisposable
    {
        /// <summary>
        /// Shared by every instance method except bloqueiaCnpj, which creates its own local
        /// EmpresaDao.
        /// </summary>
        private EmpresaDao empresaDao;
        /// <summary>
        /// Used only after a successful insert, to call insertMassaForCliUF with the new company
        /// id.
        /// </summary>
        private ForCliBll forCliBll; 

        /// <summary>
        /// Each EmpresaBll gets its own EmpresaDao and ForCliBll.
        /// </summary>
        public EmpresaBll()
        {
            empresaDao = new EmpresaDao();
            forCliBll = new ForCliBll(); 
        }
        
        /// <summary>
        /// The rules form one else-if chain, so only the first failing rule is reported and later
        /// rules are not evaluated, including the database lookup for a duplicate CNPJ. Example: an
        /// object with both RazaoSocial and Cnpj blank gets only the RAZÃO SOCIAL message, with
        /// control razao_social.
        /// </summary>
        protected override void ConsistenciaInsert(Empresa obj)
        {
            // Resets the shared result before any rule runs, so a failure left from an earlier
            // call does not carry over.
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if(String.IsNullOrEmpty(obj.RazaoSocial))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "RAZÃO SOCIAL" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "razao_social";
                }
                else if(String.IsNullOrEmpty(obj.Endereco.Municipio.Uf.Sigla))
                {
                    // UF is checked second because validaInscEstadual further down receives the
                    // same sigla together with the inscrição number.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "UF" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "uf";
                }
                else if (String.IsNullOrEmpty(obj.Cnpj))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNPJ" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (!Validacoes.validaCnpj(obj.Cnpj))
                {
                    // Format validation runs only after the presence check has passed, so
                    // validaCnpj never receives a null or empty value.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNPJ inválido !";
                    RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (cnpjJaCadastrado(obj.Cnpj).Equals(EnumSimNao.Sim))
                {
                    // This database lookup comes after the format check, so only well-formed CNPJs
                    // cause a query.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNPJ já cadastrado !";
                    RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if(String.IsNullOrEmpty(obj.InscricaoEstadual))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "INSCRIÇÃO ESTADUAL" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "insc_estadual";
                }
                else if (obj.Cnae == 0)
                {
                    // A Cnae of 0 counts as not filled in.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNAE" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cnae";
                }
                else if (!Validacoes.validaInscEstadual(obj.InscricaoEstadual, obj.Endereco.Municipio.Uf.Sigla))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "INSC. ESTADUAL inválida" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "insc_estadual";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Logradouro))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "LOGRADOURO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "logradouro";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Numero))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº LOGRADOURO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_logradouro";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Cep))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CEP" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cep";
                }
                else if (!Validacoes.validaCep(obj.Endereco.Cep))
                {
                    // As with CNPJ, the CEP format is checked only once the field is known to be
                    // non-empty.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CEP inválido !";
                    RetornaInconsistencia.nomeControl = "cep";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Bairro))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "BAIRRO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "bairro";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Municipio.NomeMunicipio))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "MUNICIPIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "municipio";
                }
                else if (String.IsNullOrEmpty(obj.NomeResponsavel))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "RESPONSAVEL" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nm_responsavel";
                }
                
            }
            catch(Exception ex)
            {
                // Any error is rewrapped as a plain Exception whose message is the original's full
                // ToString text, stack trace included. Examples are a NullReferenceException from
                // a null Endereco, Municipio or Uf, or a failure in the duplicate lookup. The
                // original exception type is not kept.
                throw new Exception(ex.ToString());
            }    
        }

        /// <summary>
        /// The chain matches the insert rules, with three differences: it first requires a positive
        /// EmpresaId, it makes no duplicate-CNPJ lookup (so a record's own stored CNPJ is not
        /// compared against itself), and it checks UF after Municipio rather than second.
        /// </summary>
        protected override void ConsistenciaUpdate(Empresa obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (obj.EmpresaId <= 0)
                {
                    // Ids of 0 or below fail here; Salvar sends only non-zero ids to this path, so
                    // in practice this catches negative ids.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                else if (String.IsNullOrEmpty(obj.RazaoSocial))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "RAZÃO SOCIAL" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "razao_social";
                }
                else if (String.IsNullOrEmpty(obj.Cnpj))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNPJ" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (!Validacoes.validaCnpj(obj.Cnpj))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNPJ inválido !";
                    RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (String.IsNullOrEmpty(obj.InscricaoEstadual))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "INSCRIÇÃO ESTADUAL" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "insc_estadual";
                }
                else if (obj.Cnae == 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNAE" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cnae";
                }
                else if (!Validacoes.validaInscEstadual(obj.InscricaoEstadual, obj.Endereco.Municipio.Uf.Sigla))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "INSC. ESTADUAL inválida" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "insc_estadual";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Logradouro))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "LOGRADOURO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "logradouro";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Numero))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "Nº LOGRADOURO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nr_logradouro";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Cep))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CEP" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cep";
                }
                else if (!Validacoes.validaCep(obj.Endereco.Cep))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CEP inválido !";
                    RetornaInconsistencia.nomeControl = "cep";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Bairro))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "BAIRRO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "bairro";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Municipio.NomeMunicipio))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "MUNICIPIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "municipio";
                }
                else if (String.IsNullOrEmpty(obj.Endereco.Municipio.Uf.Sigla))
                {
                    // Because this check sits near the end, when several fields are empty on
                    // update the UF message is reported only after the address messages.
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "UF" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "uf";
                }
                else if (String.IsNullOrEmpty(obj.NomeResponsavel))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "RESPONSAVEL" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nm_responsavel";
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Checks only that the id is positive and the CNPJ is present and well-formed, writing the
        /// outcome into RetornaInconsistencia for bloqueiaCnpj and desbloqueiaCnpj to read.
        /// </summary>
        protected void consistenciaBloqueiaDesbloqueiaCnpj(int idEmpresa, String cnpj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (idEmpresa <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                else if (String.IsNullOrEmpty(cnpj))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNPJ" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "cnpj";
                }
                else if (!Validacoes.validaCnpj(cnpj))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CNPJ inválido !";
                    RetornaInconsistencia.nomeControl = "cnpj";
                }
                
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        
        public override void Salvar(Empresa obj)
        {
            try
            {
                // An EmpresaId of 0 means a new record. Any other value, including a negative one,
                // takes the update path.
                if(obj.EmpresaId == 0)
                {
                    ConsistenciaInsert(obj);
                    // If validation failed, nothing is written and the caller finds the message
                    // and control name in RetornaInconsistencia.
                    if(RetornaInconsistencia.retorno)
                    {
                        empresaDao.Insert(obj);
                        // Both follow-up calls ask the DAO for the last inserted id rather than
                        // reading it from obj.
                        forCliBll.insertMassaForCliUF(empresaDao.RetornaUltimoIdInserido());  //inserindo o cnpj em forcli sempre setando o uf da empresa cadastrada
                        // bloqueiaCnpj runs its own consistency check. After a successful insert,
                        // RetornaInconsistencia therefore holds the result of the block check, not
                        // of ConsistenciaInsert.
                        bloqueiaCnpj(empresaDao.RetornaUltimoIdInserido());  //bloqueando o cnpj que acabou de ser inserido
                    }
                    
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno)
                    {
                        // An update changes only the company row; the CNPJ status and the
                        // ForCliBll rows are left as they are.
                        empresaDao.Update(obj);
                    }
                }
            }
            catch(SqlException ex)
            {
                // Both catches rewrap the same way, so callers cannot tell a SqlException from
                // other failures by its type.
                throw new Exception(ex.ToString());
            }
            catch(Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public override void Excluir(int idObj)
        {
            try
            {
                // Deletes with no consistency check; any failure reaches the caller only as the
                // rewrapped exception.
                empresaDao.Delete(idObj);
            }
            catch(SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch(Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public void definirSerie(int idObj, int zenrorenId, int clienteId)
        {
            try
            {
                // Passes the three ids straight to EmpresaDao.DefinirSerie, with no validation in
                // this layer.
                empresaDao.DefinirSerie(idObj, zenrorenId, clienteId);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public override Empresa GetById(int idObj)
        {
            try
            {
                return empresaDao.GetById(idObj);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public override List<Empresa> Get(Empresa obj)
        {
            try
            {
                 // How obj filters the result is decided by EmpresaDao.Get; cnpjJaCadastrado
                 // relies on it matching by Cnpj.
                 return empresaDao.Get(obj);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public EnumSimNao existeEmpresaCadastrada()
        {
            try
            {
                empresaDao.Get(null);
                // Returns Sim when empresaDao.Get(null) yields at least one company, otherwise
                // Nao.
                if (empresaDao.Get(null).Count > 0)
                {
                    return EnumSimNao.Sim;
                }
                else
                {
                    return EnumSimNao.Nao;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public EnumSimNao cnpjJaCadastrado(String cnpj)
        {
            try
            {
                // Builds a probe Empresa with only Cnpj set and reports Sim if the DAO returns any
                // match. ConsistenciaInsert uses this to refuse duplicates.
                Empresa p = new Empresa();
                p.Cnpj = cnpj;
                if (empresaDao.Get(p).Count > 0)
                {
                    return EnumSimNao.Sim;
                }
                else
                {
                    return EnumSimNao.Nao;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public void bloqueiaCnpj(int idEmpresa)
        {
            try
            {
                EmpresaDao empresaDao = new EmpresaDao();
                // Reads the CNPJ as stored in the database rather than taking it from a caller, so
                // the status change applies to the persisted value.
                String cnpj = empresaDao.GetById(idEmpresa).Cnpj;
                // If the stored CNPJ fails the check, nothing changes and the reason stays in
                // RetornaInconsistencia.
                consistenciaBloqueiaDesbloqueiaCnpj(idEmpresa, cnpj);
                if (RetornaInconsistencia.retorno)
                {
                    // EnumStatusAtivoInativo.I marks the CNPJ inactive; desbloqueiaCnpj passes A
                    // for the reverse.
                    empresaDao.bloqueiaDesbloqueiaCnpj(idEmpresa, cnpj, EnumStatusAtivoInativo.I);
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public void desbloqueiaCnpj(int idEmpresa)
        {
            // Mirrors bloqueiaCnpj but uses the shared empresaDao and has no catch, so its
            // exceptions reach the caller unwrapped.
            String cnpj = empresaDao.GetById(idEmpresa).Cnpj;
            consistenciaBloqueiaDesbloqueiaCnpj(idEmpresa, cnpj);
            if (RetornaInconsistencia.retorno)
            {
                empresaDao.bloqueiaDesbloqueiaCnpj(idEmpresa, cnpj, EnumStatusAtivoInativo.A);
            }
        }


        /// <summary>
        /// Metodo que retorna se o status passado é de cnpj ativo ou inativo
        /// </summary>
        public static EnumStatusAtivoInativo getStatusCnpjAtivoInativo(String stCnpj, String cnpj)
        {
            try
            {
                if(!String.IsNullOrEmpty(stCnpj))
                {
                    // stCnpj is read as a one-character status flag followed by the CNPJ. The
                    // result is active only when the flag is "1" and the remainder equals cnpj
                    // exactly. Example: with cnpj "123", stCnpj "1123" gives A, "0123" gives I,
                    // and "1124" gives I.
                    String st = stCnpj.Substring(0, 1);
                    String cnpjDoHd = stCnpj.Substring(1, stCnpj.Length - 1);
                    if (st.Equals("1") && cnpjDoHd.Equals(cnpj))
                    {
                        return EnumStatusAtivoInativo.A;  //ATIVO
                    }
                    else
                    {
                        return EnumStatusAtivoInativo.I;  //INATIVO
                    }
                }
                else
                {
                    // A null or empty stCnpj is treated as inactive.
                    return EnumStatusAtivoInativo.I; 
                }
            }
            catch(Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public void Dispose()
        {
            // Releases the DAO held in empresaDao.
            empresaDao.Dispose();
        }

    }
}

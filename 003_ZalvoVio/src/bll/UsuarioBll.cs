/*
 * Validates, saves, deletes and queries Usuario records through a UsuarioDao, and keeps the
 * logged-in user in a static field shared across the whole process. Salvar chooses the insert or
 * update path from UsuarioId and runs the matching consistency check. It writes only when
 * RetornaInconsistencia.retorno is true afterwards, and leaves the failure message and the control
 * name to focus in RetornaInconsistencia for the caller to read. The static helpers logaUsuario
 * and loginJaCadastrado create their own UsuarioDao, so they work without an instance.
 */
using ZalvoVio.abstracts;
using ZalvoVio.dao;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZalvoVio.entity;

namespace ZalvoVio.bll
{
    //Classe de Usuario que herda Abstracts Cadastros e Dispose
    public class UsuarioBll : AbstractBllCadastroPadrao<Usuario>, IDisposable
    {
        //Atributos para usuario logado e instancia de Usuario Dao 
        private static Usuario usuarioLogado = new Usuario();
        /// <summary>
        /// Created in the constructor and released by Dispose; the static helpers do not use it.
        /// </summary>
        private UsuarioDao usuarioDao;

        //metodo contrutor Usuario Bll
        public UsuarioBll()
        {
            usuarioDao = new UsuarioDao();
        }

        //Metodo de consistencia Insert que é abstrato e implementado
        protected override void ConsistenciaInsert(Usuario obj)
        {
            // The checks run in this order and stop at the first failure, each setting retorno to
            // false, a message and the control name. If every check passes, the values left by
            // iniciaVariaveis stand.
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (string.IsNullOrEmpty(obj.Nome))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NOME USUÁRIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nm_usuario";
                }
                else if (string.IsNullOrEmpty(obj.Login))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "LOGIN" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "login";
                }
                else if (loginJaCadastrado(obj.Login,0))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "LOGIN já cadastrado !";
                    RetornaInconsistencia.nomeControl = "login";
                }
                else if (string.IsNullOrEmpty(obj.Senha))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "SENHA" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "senha";
                }
                else if (!validaSenhaUsuario(obj))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "SENHAS DIFERENTES !";
                    RetornaInconsistencia.nomeControl = "senha";
                }
                else if (obj.StatusUsuario != EnumStatusAtivoInativo.A 
                    && obj.StatusUsuario != EnumStatusAtivoInativo.I)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "STATUS" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "st_usuario";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        //Metodo de consistencia Update que é abstrato e implementado
        protected override void ConsistenciaUpdate(Usuario obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                // Zero or negative ids fail here. Salvar sends every non-zero id to this method,
                // so a negative UsuarioId ends up rejected by this check.
                if (obj.UsuarioId <= 0)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CÓDIGO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "id";
                }
                else if (string.IsNullOrEmpty(obj.Nome))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "NOME USUÁRIO" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "nm_usuario";
                }
                else if (string.IsNullOrEmpty(obj.Login))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "LOGIN" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "login";
                }
                else if (loginJaCadastrado(obj.Login,obj.UsuarioId))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "LOGIN já cadastrado !";
                    RetornaInconsistencia.nomeControl = "login";
                }
                else if (string.IsNullOrEmpty(obj.Senha))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "SENHA" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "senha";
                }
                else if (!validaSenhaUsuario(obj))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "SENHAS DIFERENTES !";
                    RetornaInconsistencia.nomeControl = "senha";
                }
                else if (obj.StatusUsuario != EnumStatusAtivoInativo.A
                    && obj.StatusUsuario != EnumStatusAtivoInativo.I)
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "STATUS" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "st_usuario";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
               
        //Metodo salvar que é abstrato e implementado
        public override void Salvar(Usuario obj)
        {
            try
            {
                // An id of 0 marks a new user, and any other value, including a negative one,
                // takes the update path. A failed consistency check writes nothing and raises no
                // exception, so callers must read RetornaInconsistencia.retorno.
                if(obj.UsuarioId == 0)
                {
                    ConsistenciaInsert(obj);
                    if (RetornaInconsistencia.retorno == true)
                    {
                        usuarioDao.Insert(obj);
                    }
                }
                else
                {
                    ConsistenciaUpdate(obj);
                    if (RetornaInconsistencia.retorno == true)
                    {
                        usuarioDao.Update(obj);
                    }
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

        //Metodo excluir que é abstrato e implementado
        public override void Excluir(int idObj)
        {
            try
            {
                // Only ids greater than 1 are deleted. Ids 1, 0 and below return without calling
                // the DAO and without any error.
                if(idObj > 1)
                {
                    usuarioDao.Delete(idObj);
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

        //metodo getById que é abstrato e implementado
        public override Usuario GetById(int idObj)
        {
            try
            {
                return usuarioDao.GetById(idObj);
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

        //metodo get que é abstrato e implementado
        public override List<Usuario> Get(Usuario obj)
        {
            try
            {
                return usuarioDao.Get(obj);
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

        /// <summary>
        /// Before any login this returns the empty Usuario created when the class is initialised.
        /// After a failed logaUsuario call it returns null.
        /// </summary>
        public static Usuario getUsuarioLogado()
        {
            return usuarioLogado;
        }

        public static bool logaUsuario(string login, string senha)
        {
            bool retorno = false;
            UsuarioDao usuarioDao = new UsuarioDao();
            Usuario obj = new Usuario();
            obj.Login = login;
            obj.Senha = senha;
            // The search object passes the login, the password and status A together to
            // usuarioDao.Get.
            obj.StatusUsuario = EnumStatusAtivoInativo.A;
            // Cleared before the lookup so that a failed or blank login leaves no previously
            // logged-in user behind.
            usuarioLogado = null;
            
            if(!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(senha))
            {
                List<Usuario> list = usuarioDao.Get(obj);
                // The first returned row becomes the logged-in user, and the boolean result only
                // reports whether one was found.
                usuarioLogado = list.Count > 0 ? list[0] : null;
            }
            
            if (usuarioLogado != null)
            {
                retorno = true;
            }
            else
            {
                retorno = false;
            }

            return retorno;
        }
        
        /// <summary>
        /// Compares the password with its confirmation copy using case-sensitive string Equals. A
        /// null Senha throws NullReferenceException, while a null SenhaComparacao just yields
        /// false.
        /// </summary>
        public static bool validaSenhaUsuario(Usuario obj)
        {
            if (obj.Senha.Equals(obj.SenhaComparacao))
            {
                return true;
            }
            return false;
        }

        public static bool loginJaCadastrado(string login, int idUsuario = 0)
        {
            bool retorno = false;
            UsuarioDao usuarioDao = new UsuarioDao();
            Usuario obj = new Usuario();
            try
            {
                obj.Login = login;
                List<Usuario> list = usuarioDao.Get(obj);
                
                // Example: if login "ana" belongs to user 5, a call with id 5 returns false
                // because the user keeps its own login, and a call with id 7 returns true. Only
                // the first returned row is compared.
                if(idUsuario > 0)
                {
                    if (list.Count == 0 || idUsuario == list[0].UsuarioId)
                    {
                        retorno = false;
                    }
                    else
                    {
                        retorno = true;
                    }
                }
                else
                {
                    // With no id, as on insert, any returned user means the login is taken.
                    if (list.Count > 0)
                    {
                        retorno = true;
                    }
                    else
                    {
                        retorno = false;
                    }
                }
            }
            catch (SqlException ex)
            {
                retorno = false;
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                retorno = false;
                throw new Exception(ex.ToString());
            }

            return retorno;
        }
        
        /// <summary>
        /// Hides any base Dispose with new. Calls through UsuarioBll or IDisposable release
        /// usuarioDao and leave the static usuarioLogado untouched.
        /// </summary>
        public new void Dispose()
        {
            usuarioDao.Dispose();
        }
    }
}

/*
 * Provides create, read, update and delete operations for the usuario table. Insert, Update and
 * Delete bind values as named FbCommand parameters. They then open a Cat17Context in a using block
 * and attach its connection from ObterConexao before executing. Passwords go through
 * Util.criptografar whenever they are written or used as a filter, and through
 * Util.descriptografar when read. As a result, Usuario objects carry the plain form and the table
 * stores the transformed form. Reads join the select, an optional filter and the order-by text,
 * then map rows in TransfomarEmLista.
 */
using ZalvoVio.abstracts;
using ZalvoVio.entity;
using ZalvoVio.model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoVio.dao
{
    public class UsuarioDao : AbstractDaoCadastroPadrao<Usuario>, IDisposable
    {
        Cat17Context _db;

        public override string getSqlInsert()
        {
            return @"insert into usuario (nm_usuario, login, senha, st_usuario ) values (@nm_usuario, @login, @senha, @st_usuario)";
        }
        public override string getSqlUpdate()
        {
            return @"update usuario set nm_usuario = @nm_usuario, login = @login, senha = @senha, st_usuario = @st_usuario where id = @id ";
        }

        public override string getSqlDelete()
        {
            return @"delete from usuario where id = @id ";
        }

        public override string getSqlSelect()
        {
            return @"select u.id, u.nm_usuario, u.login, u.senha, u.st_usuario from usuario u";
        }

        public override string getSqlOrderBy()
        {
            return " order by u.nm_usuario";
        }

        public override void Insert(Usuario obj)
        {
            // The command is built without a connection. It gets one only inside the using block,
            // so the context is disposed right after execution.
            FbCommand cmd = new FbCommand(getSqlInsert());

            cmd.Parameters.AddWithValue("@nm_usuario", obj.Nome);
            cmd.Parameters.AddWithValue("@login", obj.Login);
            // The password is stored in its criptografar form, never as given.
            cmd.Parameters.AddWithValue("@senha", Util.criptografar(obj.Senha));
            // The status is stored as the enum member's name, for example "A" or "I".
            cmd.Parameters.AddWithValue("@st_usuario", obj.StatusUsuario.ToString());

            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }

        }

        public override void Update(Usuario obj)
        {
            FbCommand cmd = new FbCommand(getSqlUpdate());

            cmd.Parameters.AddWithValue("@nm_usuario", obj.Nome);
            cmd.Parameters.AddWithValue("@login", obj.Login);
            // Every column is rewritten, so the caller must pass the full object, with the
            // password in plain form; otherwise the stored values are overwritten. An id that
            // matches no row changes nothing.
            cmd.Parameters.AddWithValue("@senha", Util.criptografar(obj.Senha));
            cmd.Parameters.AddWithValue("@st_usuario", obj.StatusUsuario.ToString());
            cmd.Parameters.AddWithValue("@id", obj.UsuarioId);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override void Delete(int idObj)
        {
            FbCommand cmd = new FbCommand(getSqlDelete());

            cmd.Parameters.AddWithValue("@id", idObj);
            using (_db = new Cat17Context())
            {
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
        }

        public override Usuario GetById(int idObj)
        {
            string filtro = string.Format(" where u.id = {0}", idObj);
            using (_db = new Cat17Context())
            {
                // The list is built before the using block disposes the context. The result is
                // null when no user has that id.
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + filtro + getSqlOrderBy())).FirstOrDefault();
            }

        }

        public override List<Usuario> Get(Usuario obj)
        {
            string filtro = string.Empty;

            if (obj != null)
            {
                if (obj.UsuarioId > 0)
                {
                    filtro += string.Format(filtro == "" ? " where u.id = {0}" : " and u.id = {0}", obj.UsuarioId);
                }

                if (!string.IsNullOrEmpty(obj.Nome))
                {
                    // The name is matched as a substring with %...%, after single quotes are
                    // doubled.
                    filtro += string.Format(filtro == "" ? " where u.nm_usuario like '%{0}%'" : " and u.nm_usuario like '%{0}%'", obj.Nome.Replace("'", "''"));
                }
                if (!string.IsNullOrEmpty(obj.Login))
                {
                    // Login uses equality, not like, so only an exact login matches.
                    filtro += string.Format(filtro == "" ? " where u.login = '{0}'" : " and u.login = '{0}'", obj.Login.Replace("'", "''"));
                }
                if (!string.IsNullOrEmpty(obj.Senha))
                {
                    // The filter value is passed through criptografar, so callers supply the plain
                    // password and it is compared with the stored transformed form.
                    filtro += string.Format(filtro == "" ? " where u.senha = '{0}'" : " and u.senha = '{0}'", Util.criptografar(obj.Senha));
                }
                if (obj.StatusUsuario == enumerators.EnumStatusAtivoInativo.A || obj.StatusUsuario == enumerators.EnumStatusAtivoInativo.I)
                    filtro += string.Format(filtro == "" ? " where u.st_usuario = '{0}'" : " and u.st_usuario = '{0}'", obj.StatusUsuario);
            }

            using (_db = new Cat17Context())
            {
                return TransfomarEmLista(_db.ExecutarComandoComRetorno(getSqlSelect() + filtro + getSqlOrderBy()));
            }

        }

        private List<Usuario> TransfomarEmLista(FbDataReader dr)
        {
            List<Usuario> retorno = new List<Usuario>();
            while (dr.Read())
            {

                Usuario obj = new Usuario();
                obj = new Usuario();
                obj.UsuarioId = Convert.ToInt32(dr["id"]);
                obj.Nome = dr["nm_usuario"].ToString();
                obj.Login = dr["login"].ToString();
                // The stored password is turned back into plain form, so the returned object can
                // be passed to Update without changing the password.
                obj.Senha = Util.descriptografar(dr["senha"].ToString());
                // Any stored status other than "A" maps to I.
                obj.StatusUsuario = dr["st_usuario"].ToString() == "A" ? enumerators.EnumStatusAtivoInativo.A : enumerators.EnumStatusAtivoInativo.I;

                retorno.Add(obj);
            }
            return retorno;
        }
        /// <summary>
        /// Holds nothing to release, because each method disposes its own context.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

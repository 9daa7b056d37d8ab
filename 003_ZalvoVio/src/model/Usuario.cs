/*
 * User record with id, name, login, two password strings and an active or inactive status; nothing
 * here compares Senha with SenhaComparacao.
 */
using ZalvoVio.enumerators;
using ZalvoVio.persistence;

namespace ZalvoVio.model
{
    public class Usuario
    {
        // ATRIBUTOS
        public int UsuarioId { get; set; }
        public string Nome { get; set; }
        public string Login { get; set; }
        public string Senha { get; set; }
        public string SenhaComparacao { get; set; }
        public EnumStatusAtivoInativo StatusUsuario { get; set; }
    }
}

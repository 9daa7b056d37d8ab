/*
 * A plain data holder whose constructor creates empty address and phone objects, and whose text
 * form joins Codigo and RazaoSocial.
 */
using ZalvoVio.entity;
using ZalvoVio.enumerators;

namespace ZalvoVio.model
{
    /// <summary>
    /// Customer or supplier of a company (table for_cli).
    /// </summary>
    public class ForCli
    {
        public ForCli()
        {
            Endereco = new Endereco();
            ContatoTelefonico = new ContatoTelefonico();
        }

        public int ForCliId { get; set; }
        public string Codigo { get; set; }
        public string RazaoSocial { get; set; }
        public string Cnpj { get; set; }
        public string InscricaoEstadual { get; set; }
        public EnumTipoInscricao TipoInscricao { get; set; }
        public int EmpresaId { get; set; }
        public Endereco Endereco { get; set; }
        public ContatoTelefonico ContatoTelefonico { get; set; }
        public string Email { get; set; }
        public string NumeroLogCadastro { get; set; }

        public override string ToString()
        {
            // Codigo "015" and RazaoSocial "Alfa Ltda" give "015 - Alfa Ltda"; string.Format
            // prints a null part as empty.
            return string.Format("{0} - {1}", Codigo, RazaoSocial);
        }
    }
}

/*
 * Holds a company's registration data as plain settable properties. The constructor creates an
 * empty Endereco and ContatoTelefonico, so their fields can be set on a new instance right away.
 */
using System;
using ZalvoVio.entity;
using ZalvoVio.enumerators;

namespace ZalvoVio.model
{
    public class Empresa
    {
        public Empresa()
        {
            // Without these two lines, setting a field of Endereco or ContatoTelefonico on a new
            // instance would throw NullReferenceException until a caller assigned the objects.
            Endereco = new Endereco();
            ContatoTelefonico = new ContatoTelefonico();
        }

        public int EmpresaId { get; set; }
        public DateTime DataCadastro { get; set; }
        public string RazaoSocial { get; set; }
        public string Cnpj { get; set; }
        public string InscricaoEstadual { get; set; }
        public int Cnae { get; set; }
        public Endereco Endereco { get; set; }
        public ContatoTelefonico ContatoTelefonico { get; set; }
        public string Email { get; set; }
        public string Site { get; set; }
        public EnumSimNao AdotaLei { get; set; }
        public string NomeResponsavel { get; set; }
        /// <summary>
        /// Stored encrypted in st_cnpj; a new company starts locked (I).
        /// </summary>
        public EnumStatusAtivoInativo StatusCnpj { get; set; }
        public int ZenrorenId { get; set; }
        public int ClienteId { get; set; }
    }
}

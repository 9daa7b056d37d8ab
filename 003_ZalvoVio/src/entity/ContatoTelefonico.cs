/*
 * Plain holder of five contact strings, Ddd, Telefone, Ramal, Fax and Celular, with no formatting
 * or validation.
 */
namespace ZalvoVio.entity
{
    public class ContatoTelefonico
    {
        public string Ddd { get; set; }
        public string Telefone { get; set; }
        public string Ramal { get; set; }
        public string Fax { get; set; }
        public string Celular { get; set; }
    }
}

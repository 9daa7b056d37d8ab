/*
 * A system setting row: an id, a description and a short status.
 */
namespace ZalvoVio.model
{
    public class ConfiguracaoSistema
    {
        public int ConfiguracaoSistemaId { get; set; }
        public string DescricaoConfiguracao { get; set; }
        public short StatusConfiguracao { get; set; }
    }
}

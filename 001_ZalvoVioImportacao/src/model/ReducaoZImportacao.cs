/*
 * Holds one imported Redução Z row as raw strings. It has the issue date in parts, order number
 * and daily totaliser ranges, counter and ECF manufacture number, plus error text.
 */
namespace ZalvoVioImportacao.model
{
    public class ReducaoZImportacao
    {
        public string diaEmissao { get; set; }
        public string mesEmissao { get; set; }
        public string anoEmissao { get; set; }
        public string numeroOrdemInicio { get; set; }
        public string numeroOrdemFim { get; set; }
        public string numeroContadorReducaoZ { get; set; }
        public string valorTotalizadorDiaInicio { get; set; }
        public string valorTotalizadorDiaFim { get; set; }
        public string numeroFabricacaoEquipamentoEcf { get; set; }
        public string mensagemErro { get; set; }
    }
}

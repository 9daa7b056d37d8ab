/*
 * Import kinds numbered 1 to 6; the value is written to each registration log entry.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumTipoImportacao
    {
        Produto = 1,
        Cliente_Fornecedor = 2,
        Saldo_Inicial = 3,
        NF_Entrada = 4,
        NF_Saida = 5,
        ReducaoZ = 6
    }
}

/*
 * Registration origin: Manual 0, Importacao 1, Null implicitly 2; manual log entries use Manual.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumTipoCadastro
    {
        Manual = 0,
        Importacao = 1,
        Null
    }
}

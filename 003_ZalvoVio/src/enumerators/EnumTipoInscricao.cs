/*
 * Inscription number type with two values, CNPJ 1 and CPF 2.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumTipoInscricao
    {
        CNPJ = 1,
        CPF = 2
    }
}

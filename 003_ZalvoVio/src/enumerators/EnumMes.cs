/*
 * Month names valued 1 to 12, so a month number casts directly; for example (EnumMes)3 is março.
 */
namespace ZalvoVio.enumerators
{
    public enum EnumMes
    {
        janeiro = 1,
        fevereiro = 2,
        março = 3,
        abril = 4,
        maio = 5,
        junho = 6,
        julho = 7,
        agosto = 8,
        setembro = 9,
        outubro = 10,
        novembro = 11,
        dezembro = 12
    }
}

namespace ZalvoVio.enumerators
{
    /// <summary>
    /// Period filter for searches: everything, one year or one month.
    /// </summary>
    public enum EnumFiltroPeriodoPesquisa
    {
        Todos,
        Ano,
        Mes
    }
}

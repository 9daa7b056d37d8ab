namespace ZalvoVio.enumerators
{
    // Sim = 0 | Nao = 1 | Null = 2
    public enum EnumSimNao
    {
        /// <summary>
        /// Sim is zero, so a default-initialised field reads as Sim, not Nao.
        /// </summary>
        Sim = 0,
        Nao = 1,
        Null = 2
    }

}

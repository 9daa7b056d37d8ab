/*
 * Shared static fields carry the outcome of a validation: iniciaVariaveis resets them to no
 * inconsistency with empty texts, and existeInconsistencia reports true only when retorno is
 * false.
 */
namespace ZalvoVio.entity
{
    public static class RetornaInconsistencia
    {
        public static bool retorno;
        public static string mensagem;
        public static string nomeControl;
        public static string erro;

        public static void iniciaVariaveis()
        {
            retorno = true;
            mensagem = string.Empty;
            nomeControl = string.Empty;
            erro = string.Empty;
        }
        public static bool existeInconsistencia()
        {
            if (retorno == false)
            { return true; }
            else
            { return false; }
        }
    }
}

/*
 * Declares an abstract base type that has no members, state or behavior.
 */
namespace ZalvoVioImportacao.abstracts
{
   public abstract class LayoutArquivoImportacao
    {


   }
}

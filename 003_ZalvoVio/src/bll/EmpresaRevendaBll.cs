/*
 * Holds one EmpresaRevenda in a static field shared by all callers. ler replaces it with what
 * EmpresaRevendaDao reads from the given XML path, and getObj returns it.
 */
using ZalvoVio.dao;
using ZalvoVio.model;
using System;

namespace ZalvoVio.bll
{
    public class EmpresaRevendaBll
    {
        static EmpresaRevenda empresaRevendaLida = new EmpresaRevenda();

        public static void ler(String caminhoNomeArquivoXml)
        {
            EmpresaRevendaDao dao = new EmpresaRevendaDao();
            empresaRevendaLida = dao.ler(caminhoNomeArquivoXml);
        }

        public static EmpresaRevenda getObj()
        {
            return empresaRevendaLida;
        }
    }
}

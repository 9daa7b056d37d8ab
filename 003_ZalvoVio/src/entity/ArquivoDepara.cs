/*
 * Plain holder of four strings, two CNPJ values and two product codes, mapping
 * ProdutoFornecedorCodigo to ProdutoCat17Codigo; it has no behaviour.
 */
using ZalvoVio.persistence;
using FirebirdSql.Data.FirebirdClient;

namespace ZalvoVio.entity
{
    public class ArquivoDepara
    {
        public string EmpresaCnpj { get; set; }
        public string ForncedorCnpj { get; set; }
        public string ProdutoFornecedorCodigo { get; set; }
        public string ProdutoCat17Codigo { get; set; }        
    }
}

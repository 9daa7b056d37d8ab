/*
 * Describes a fixed-width supplier and client record as pairs of constants, giving each field a
 * zero-based start offset and a length. The fields are contiguous: each start equals the previous
 * start plus the previous length, so one record spans positions 0 through 253, which is 254
 * characters. Changing any length means shifting every later start.
 */
namespace ZalvoVioImportacao.layout
{
    public static class ForCliLayout
    {
        //Códigos do Fornecedor
        public const int cdForCliPosInicial = 0;
        /// <summary>
        /// The code takes positions 0 to 5, so the next field starts at 0 + 6 = 6.
        /// </summary>
        public const int cdForCliTamanho = 6;
        //Razão Social
        public const int razaoSocialPosInicial = 6;
        public const int razaoSocialTamanho = 40;
        //Logradouro
        public const int logradouroCliPosInicial = 46;
        public const int logradouroCliTamanho = 40;
        //Nº Logradouro
        public const int nrLogradouroPosInicial = 86;
        public const int nrLogradouroTamanho = 10;
        //Complemento
        public const int complementoPosInicial = 96;
        public const int complementoTamanho = 25;
        //Bairro
        public const int bairroPosInicial = 121;
        public const int bairroTamanho = 25;
        //Municipio
        public const int municipioPosInicial = 146;
        public const int municipioTamanho = 25;
        //Uf
        public const int ufPosInicial = 171;
        public const int ufTamanho = 2;
        //Cep
        public const int cepPosInicial = 173;
        public const int cepTamanho = 8;
        //DDD
        public const int dddPosInicial = 181;
        public const int dddTamanho = 3;
        //Telefone
        public const int telefonePosInicial = 184;
        public const int telefoneTamanho = 8;
        //Ramal
        public const int ramalPosInicial = 192;
        public const int ramalTamanho = 5;
        //Fax
        public const int faxCliPosInicial = 197;
        public const int faxCliTamanho = 8;
        //Tipo Inscricao
        public const int tpInscricaoPosInicial = 205;
        /// <summary>
        /// A one-character type indicator sits just before the CNPJ slot (206-219) and the CPF slot
        /// (220-230), and both slots take space in every record.
        /// </summary>
        public const int tpInscricaoTamanho = 1;
        //Cnpj
        public const int cnpjPosInicial = 206;
        public const int cnpjTamanho = 14;
        //Cpf
        public const int cpfPosInicial = 220;
        public const int cpfTamanho = 11;
        //Inscricao Estadual
        public const int inscEstadualPosInicial = 231;
        public const int inscEstadualTamanho = 20;
        // Tipo Produto
        public const int tpProdutoPosInicial = 251;
        /// <summary>
        /// The length for the field at 251 is spelled toProdutoTamanho, so callers must use that
        /// name.
        /// </summary>
        public const int toProdutoTamanho = 1;



        public const int cadClientePosInicial = 252;
        public const int cadClienteTamanho = 1;
        public const int cadFornecedorPosInicial = 253;
        public const int cadFornecedorTamanho = 1;
    }
}

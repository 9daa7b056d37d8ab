/*
 * Constant field lengths for record type 01, from a two-character tpReg through site. All nineteen
 * lengths add up to 344; for example, cnpj takes 14 and each of the two dates takes 8.
 */
namespace ZalvoVio.layout
{
    public static class Registro01
    {
        public const int tpReg = 2;
        public const int cnpj = 14;
        public const int inscEstadual = 14;
        public const int cnaeFiscal = 7;
        public const int razaoSocial = 35;
        public const int municipio = 30;
        public const int uf = 2;
        public const int dtInicial = 8;
        public const int dtFinal = 8;
        /// <summary>
        /// Address parts are sized separately: logradouro 34, number 5, complemento 22, bairro 15
        /// and cep 8.
        /// </summary>
        public const int logradouro = 34;
        public const int nrLogradouro = 5;
        public const int complemento = 22;
        public const int bairro = 15;
        public const int cep = 8;
        public const int nomeContato = 28;
        public const int fax = 10;
        public const int telefone = 12;
        public const int email = 50;
        public const int site = 40;
    }
}

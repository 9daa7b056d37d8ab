/*
 * Runs fixed cases through the CNPJ, state registration and postal code validators and the EAN-13
 * generator, each row feeding one static call.
 */
using Xunit;
using ZalvoVio.entity;

namespace Tests
{
    public class ValidacoesTests
    {
        [Theory]
        [InlineData("11222333000181", true)]
        [InlineData("11.222.333/0001-81", true)]
        [InlineData("11222333000182", false)]
        [InlineData("11111111111111", false)]
        [InlineData("1122233300018", false)]
        public void Cnpj(string cnpj, bool valido)
        {
            // Punctuation is tolerated, but a changed last digit, all-repeated digits or only 13
            // digits must fail.
            Assert.Equal(valido, Validacoes.validaCnpj(cnpj));
        }

        [Theory]
        [InlineData("110042490114", "SP", true)]
        [InlineData("110042490115", "SP", false)]
        [InlineData("P011004243002", "SP", true)]
        [InlineData("0623079040081", "MG", true)]
        [InlineData("0623079040082", "MG", false)]
        [InlineData("1234567850", "PR", true)]
        [InlineData("0240011015", "RS", true)]
        [InlineData("61234557", "BA", true)]
        [InlineData("123456-63", "BA", true)]
        [InlineData("1000003-06", "BA", true)]
        [InlineData("99999990", "RJ", false)]
        [InlineData("ISENTO", "SP", true)]
        [InlineData("110042490114", "", false)]
        public void InscricaoEstadualPorUf(string ie, string uf, bool valida)
        {
            // The same digits pass for SP yet fail with an empty state, and "ISENTO" passes.
            Assert.Equal(valida, Validacoes.validaInscEstadual(ie, uf));
        }

        [Theory]
        [InlineData("01001-000", true)]
        [InlineData("0100100", false)]
        [InlineData("00000000", false)]
        public void Cep(string cep, bool valido)
        {
            // A hyphen is accepted, while seven digits or all zeros are rejected.
            Assert.Equal(valido, Validacoes.validaCep(cep));
        }

        [Theory]
        [InlineData("123456", "1200001234568")]
        [InlineData("1", "1200000000010")]
        public void CodigoBarrasEan13(string codigo, string codigoBarras)
        {
            // The expected value is "12", the code zero-padded to ten digits, then a check digit:
            // for "123456", weights 1 and 3 over the first twelve digits sum to 52, giving 8.
            Assert.Equal(codigoBarras, Util.geraCodigoBarrasEan13(codigo));
        }
    }
}

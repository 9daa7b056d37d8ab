/*
 * Checks the protection library's three calls: geraID's character sum, the messages
 * encriptaZenroren throws for each invalid input, and the zero-padded output of decriptaZenroren.
 */
using System;
using ClProtecaoZenroren;
using Xunit;

namespace Tests
{
    public class ProtecaoTests
    {
        [Fact]
        public void GeraIdSomaOsCaracteresDoNomeComCnpjEmTrintaECincoPosicoes()
        {
            // "AB" + "12" padded with 33 spaces: 65 + 66 + 49 + 50 + 31 * 32
            Assert.Equal(65 + 66 + 49 + 50 + 31 * 32, Protecao.geraID("AB", "12"));
            // a name longer than 20 characters keeps only its first 20
            Assert.Equal(Protecao.geraID(new string('X', 20), "12345678000199"),
                         Protecao.geraID(new string('X', 20) + "RESTO", "12345678000199"));
        }

        /// <summary>
        /// Each row breaks one rule while the rest stay valid: an empty name, a three-digit CNPJ,
        /// month 0 and month 13.
        /// </summary>
        [Theory]
        [InlineData("", "12345678000199", 1, 17, 12, 17, "Nome do cliente não pode ser null !")]
        [InlineData("EMPRESA", "123", 1, 17, 12, 17, "CPF/CNPJ inválidos !")]
        [InlineData("EMPRESA", "12345678000199", 0, 17, 12, 17, "Mês inválido !")]
        [InlineData("EMPRESA", "12345678000199", 1, 17, 13, 17, "Mês inválido !")]
        public void EncriptaZenrorenRecusaDadosInvalidos(string nome, string cnpj, int mesInicial, int anoInicial, int mesFinal, int anoFinal, string mensagem)
        {
            // Assert.Throws passes only on exactly System.Exception, not on a subclass.
            var erro = Assert.Throws<Exception>(() => Protecao.encriptaZenroren(nome, cnpj, mesInicial, anoInicial, mesFinal, anoFinal));
            Assert.Equal(mensagem, erro.Message);
        }

        [Fact]
        public void EncriptaZenrorenRecusaAnoFinalAlemDeDoisAnos()
        {
            // Years are given as two digits (year minus 2000), so the current year plus 3 is past
            // the limit; only the start of the message is checked.
            int anoFinal = DateTime.Now.Year + 3 - 2000;
            var erro = Assert.Throws<Exception>(() => Protecao.encriptaZenroren("EMPRESA", "12345678000199", 1, 17, 12, anoFinal));
            Assert.StartsWith("Ano não pode ser maior que", erro.Message);
        }

        [Fact]
        public void DecriptaZenrorenLeBase62EPreencheDezesseteDigitos()
        {
            // Base 62 with z as the top digit: "10" is 1×62+0 = 62 and "zz" is 61×62+61 = 3843,
            // each padded with zeros to 17 digits.
            Assert.Equal("00000000000000062", Protecao.decriptaZenroren("10"));
            Assert.Equal("00000000000003843", Protecao.decriptaZenroren("zz"));
        }
    }
}

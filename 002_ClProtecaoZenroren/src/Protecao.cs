using System;

namespace ClProtecaoZenroren {
    public class Protecao {

        /// <summary>
        /// Maps a digit value from 0 to 61 to its single character in the shared table: digits,
        /// then upper-case letters, then lower-case letters.
        /// </summary>
        static string base62(int numB10) {
            string tabela = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            return tabela[numB10].ToString();
        }

        /// <summary>
        /// Inverse of base62: returns the table position of the given character.
        /// </summary>
        static int base10(string numB62) {
            string tabela = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            return tabela.IndexOf(numB62);
        }

        /// <summary>
        /// Builds the base-62 text by taking remainders and prepending them, so the most
        /// significant digit ends up first. For example, 125 gives remainder 1 and quotient 2,
        /// which yields "21".
        /// </summary>
        static string base10To62(long numB10) {
            long temp = 0;
            int residuo;
            string texto = "";
            double divisao = 0;
            while (numB10 >= 62) {
                divisao = numB10 / 62;
                temp = long.Parse(Math.Truncate(divisao).ToString());
                residuo = (int)(numB10 % 62);
                texto = base62(residuo) + texto;
                numB10 = temp;
            }
            texto = base62((int)numB10) + texto;
            return texto;
        }

        /// <summary>
        /// Sums each character's value times 62 raised to its distance from the end. For example,
        /// "21" gives 2*62 + 1 = 125.
        /// </summary>
        static long base62To10(string numB62) {
            int i;
            int tam = numB62.Trim().Length-1;
            i = 0;
            long numDecimal = 0;
            while (i < tam) {
                int valor = base10(numB62.Substring(i, 1));
                numDecimal = numDecimal + (long)(valor * Math.Pow(62d, tam - i));
                i = i + 1;
            }
            // When the loop ends, i equals the last index, and that character adds its value with
            // weight 1.
            numDecimal = numDecimal + base10(numB62.Substring(i, 1));
            return numDecimal;
        }

        /// <summary>
        /// Sums the UTF-16 codes of up to 20 name characters plus the CNPJ, after padding the text
        /// to 35 characters.
        /// </summary>
        public static double geraID(string nmCliente, string cnpj) {
            int i = 0;
            double valor = 0;
            string razaoCnpj = (nmCliente.Trim().Length > 20 ? nmCliente.Substring(0, 20) : nmCliente) + cnpj;
            // Every padding space adds 32 to the sum, so short inputs still contribute a fixed 35
            // characters.
            razaoCnpj = razaoCnpj.PadRight(35, ' ');
            while (i < 35) {
                valor = valor + (Convert.ToChar(razaoCnpj[i]));
                i = i + 1;
            }
            valor = valor * 1;
            if (valor > 99847701513) {
                throw new Exception("Dados informados maiores que o máximo permitido!");
            }
            return valor;
        }

        /// <summary>
        /// Either returns true or throws on the first failed check.
        /// </summary>
        static bool persistenciaEncriptaZenroren(string nmCliente, string cpfCnpj, int mesInicial, int anoInicial, int mesFinal, int anoFinal) {
            if (string.IsNullOrEmpty(nmCliente))
                throw new Exception("Nome do cliente não pode ser null !");

            if (cpfCnpj.Trim().Length != 12 && cpfCnpj.Trim().Length != 14)
                throw new Exception("CPF/CNPJ inválidos !");

            // The final year is taken as a two-digit offset from 2000.
            if ((2000 + anoFinal) > DateTime.Now.Year + 2)
                throw new Exception("Ano não pode ser maior que " + (DateTime.Now.Year + 2).ToString());

            if (mesInicial < 1 || mesInicial > 12)
                throw new Exception("Mês inválido !");

            if (mesFinal < 1 || mesFinal > 12)
                throw new Exception("Mês inválido !");

            return true;
        }

        public static string encriptaZenroren(string nmCliente, string cpfCnpj, int mesInicial, int anoInicial, int mesFinal, int anoFinal) {
            string id = string.Empty;
            long nm = 0;
            if (persistenciaEncriptaZenroren(nmCliente, cpfCnpj, mesInicial, anoInicial, mesFinal, anoFinal)) {
                // The ID is zero-padded to at least nine digits.
                id = Math.Truncate(geraID(nmCliente.Trim(), cpfCnpj)).ToString("000000000");
                // Concatenates MM, YY, MM, YY and the ID into one number, which is 17 digits when
                // the ID has nine.
                nm = long.Parse(mesInicial.ToString("00")
                            + anoInicial.ToString("00")
                            + mesFinal.ToString("00")
                            + anoFinal.ToString("00")
                            + id);
            }
            return base10To62(nm);
        }

        public static string decriptaZenroren(string codigo) {
            string nm = base62To10(codigo).ToString();
            // Parsing to long drops leading zeros, such as a month of 01, so this pads the result
            // back to 17 digits.
            int tam = 17 - nm.TrimEnd().Length;
            for (int i = 0; i < tam; i++)
                nm = "0" + nm;
            return nm;
        }
    }
}

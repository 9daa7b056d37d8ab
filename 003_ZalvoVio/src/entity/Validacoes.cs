/*
 * Checks Brazilian registration numbers by their check digits. digitos keeps only the digits, soma
 * applies a weight list to the leading digits, and modulo11 or a state-specific rule turns the sum
 * into the expected digit. validaInscEstadual picks the rule by state code and tests the length,
 * and for some states a prefix, before soma is called. Bahia has its own method.
 */
using System;
using System.Linq;

namespace ZalvoVio.entity
{
    /// <summary>
    /// Check-digit rules of the CNPJ, the CEP and each state's inscrição estadual. Punctuation in
    /// the value is ignored.
    /// </summary>
    public class Validacoes
    {
        static string digitos(string valor)
        {
            // Null becomes empty, so callers can test the length without a null check.
            return new string((valor ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Sum of the digits of numero (from its first one) times the weights, in order.
        /// </summary>
        static int soma(string numero, params int[] pesos)
        {
            int total = 0;
            for (int i = 0; i < pesos.Length; i++)
                total += (numero[i] - '0') * pesos[i];
            return total;
        }

        static int[] pesosDecrescentes(int primeiro)
        {
            // Weights from primeiro down to 2: pesosDecrescentes(9) gives 9, 8, 7, 6, 5, 4, 3, 2,
            // which is eight weights for eight digits.
            return Enumerable.Range(2, primeiro - 1).Reverse().ToArray();
        }

        /// <summary>
        /// Modulo 11 check digit: 11 minus the remainder, and 0 when the remainder is 0 or 1.
        /// </summary>
        static int modulo11(int total)
        {
            int resto = total % 11;
            // A sum of 102 leaves 3 and gives digit 8; remainders 0 and 1 would give 11 and 10,
            // which are not digits, so they map to 0.
            return resto < 2 ? 0 : 11 - resto;
        }

        static int digito(string numero, int posicao)
        {
            return numero[posicao] - '0';
        }

        public static bool validaCnpj(string cnpj)
        {
            string numero = digitos(cnpj);
            // A number of one repeated digit, such as fourteen zeros, would pass the arithmetic,
            // so it is refused here.
            if (numero.Length != 14 || numero.Distinct().Count() == 1)
                return false;
            int[] pesos = { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            // The first check digit uses the last twelve weights over twelve digits:
            // 11222333000181 sums to 102, giving 8. The second uses all thirteen weights, so that
            // digit enters too: the sum is 120 and the digit is 1.
            int dv1 = modulo11(soma(numero, pesos.Skip(1).ToArray()));
            int dv2 = modulo11(soma(numero, pesos));
            return dv1 == digito(numero, 12) && dv2 == digito(numero, 13);
        }

        public static bool validaCep(string cep)
        {
            string numero = digitos(cep);
            return numero.Length == 8 && numero != "00000000";
        }

        public static bool validaInscEstadual(string ie, string uf)
        {
            if (string.IsNullOrEmpty(ie) || string.IsNullOrEmpty(uf))
                return false;
            // ISENTO is accepted for any non-empty state code, before the digits are looked at.
            if (ie.Trim().ToUpper() == "ISENTO")
                return true;
            string n = digitos(ie);
            if (n.Length == 0)
                return false;
            int t = n.Length;
            switch (uf.Trim().ToUpper())
            {
                case "AC":
                case "DF":
                    return t == 13 && n.StartsWith(uf.ToUpper() == "AC" ? "01" : "07")
                        && modulo11(soma(n, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2)) == digito(n, 11)
                        && modulo11(soma(n, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2)) == digito(n, 12);
                case "AL":
                    {
                        if (t != 9 || !n.StartsWith("24")) return false;
                        // The sum is multiplied by 10 before the remainder, and a result of 10
                        // becomes 0.
                        int dv = soma(n, pesosDecrescentes(9)) * 10 % 11;
                        return (dv == 10 ? 0 : dv) == digito(n, 8);
                    }
                case "AP":
                    {
                        if (t != 9 || !n.StartsWith("03")) return false;
                        long numero = long.Parse(n.Substring(0, 8));
                        int p = 0, d = 0;
                        // p is added to the sum and d replaces a result of 11; both are chosen by
                        // the range of the first eight digits and stay 0 outside both ranges.
                        if (numero >= 3000001 && numero <= 3017000) { p = 5; d = 0; }
                        else if (numero >= 3017001 && numero <= 3019022) { p = 9; d = 1; }
                        int dv = 11 - (p + soma(n, pesosDecrescentes(9))) % 11;
                        if (dv == 10) dv = 0;
                        else if (dv == 11) dv = d;
                        return dv == digito(n, 8);
                    }
                case "AM":
                    {
                        if (t != 9) return false;
                        int total = soma(n, pesosDecrescentes(9));
                        // A sum below 11 gives 11 minus the sum, so 7 gives 4, instead of the
                        // modulo 11 rule.
                        int dv = total < 11 ? 11 - total : modulo11(total);
                        return dv == digito(n, 8);
                    }
                case "BA":
                    return validaInscEstadualBahia(n);
                case "CE":
                case "PB":
                case "PI":
                case "SE":
                    return t == 9 && modulo11(soma(n, pesosDecrescentes(9))) == digito(n, 8);
                case "ES":
                case "MA":
                case "PA":
                case "SC":
                    if (uf.ToUpper() == "MA" && !n.StartsWith("12")) return false;
                    if (uf.ToUpper() == "PA" && !n.StartsWith("15")) return false;
                    return t == 9 && modulo11(soma(n, pesosDecrescentes(9))) == digito(n, 8);
                case "GO":
                    {
                        if (t != 9 || !(new[] { "10", "11", "15", "20", "29" }.Contains(n.Substring(0, 2)))) return false;
                        long numero = long.Parse(n.Substring(0, 8));
                        // This single number accepts either 0 or 1 as its check digit.
                        if (numero == 11094402) return digito(n, 8) == 0 || digito(n, 8) == 1;
                        int resto = soma(n, pesosDecrescentes(9)) % 11;
                        int dv = resto == 0 ? 0 : resto == 1 ? (numero >= 10103105 && numero <= 10119997 ? 1 : 0) : 11 - resto;
                        return dv == digito(n, 8);
                    }
                case "MT":
                    if (t > 11) return false;
                    // Up to 11 digits are accepted and padded on the left, so 123456789 is checked
                    // as 00123456789.
                    n = n.PadLeft(11, '0');
                    return modulo11(soma(n, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2)) == digito(n, 10);
                case "MS":
                    {
                        if (t != 9 || !(n.StartsWith("28") || n.StartsWith("50"))) return false;
                        int resto = soma(n, pesosDecrescentes(9)) % 11;
                        // A remainder of 1 gives 10, which is above 9, so the digit is 0, the same
                        // as for remainder 0.
                        int dv = resto == 0 || 11 - resto > 9 ? 0 : 11 - resto;
                        return dv == digito(n, 8);
                    }
                case "MG":
                    {
                        if (t != 13) return false;
                        // The first check digit is computed over twelve digits made by inserting a
                        // 0 after the third one.
                        string comZero = n.Substring(0, 3) + "0" + n.Substring(3, 8);
                        int total = 0;
                        for (int i = 0; i < 12; i++)
                            total += ((comZero[i] - '0') * (i % 2 == 0 ? 1 : 2)).ToString().Sum(c => c - '0');
                        int dv1 = (10 - total % 10) % 10;
                        // The second digit uses the original digits, including the first check
                        // digit at index 11.
                        int dv2 = modulo11(soma(n, 3, 2, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2));
                        return dv1 == digito(n, 11) && dv2 == digito(n, 12);
                    }
                case "PR":
                    return t == 10 && modulo11(soma(n, 3, 2, 7, 6, 5, 4, 3, 2)) == digito(n, 8)
                        && modulo11(soma(n, 4, 3, 2, 7, 6, 5, 4, 3, 2)) == digito(n, 9);
                case "PE":
                    if (t == 14)
                    {
                        // In the fourteen-digit form, a result of 10 or 11 is reduced by 10 to 0
                        // or 1.
                        int dv = 11 - soma(n, 5, 4, 3, 2, 1, 9, 8, 7, 6, 5, 4, 3, 2) % 11;
                        return (dv > 9 ? dv - 10 : dv) == digito(n, 13);
                    }
                    // In the nine-digit form, index 7 is checked with weights 8 to 2 over seven
                    // digits, and it then enters the sum for index 8.
                    return t == 9 && modulo11(soma(n, pesosDecrescentes(8))) == digito(n, 7)
                        && modulo11(soma(n, pesosDecrescentes(9))) == digito(n, 8);
                case "RJ":
                    return t == 8 && modulo11(soma(n, 2, 7, 6, 5, 4, 3, 2)) == digito(n, 7);
                case "RN":
                    {
                        if ((t != 9 && t != 10) || !n.StartsWith("20")) return false;
                        int dv = soma(n, pesosDecrescentes(t)) * 10 % 11;
                        // The weights start at t, so the last digit is checked for both the
                        // 9-digit and the 10-digit length.
                        return (dv == 10 ? 0 : dv) == digito(n, t - 1);
                    }
                case "RS":
                    {
                        if (t != 10) return false;
                        int dv = 11 - soma(n, 2, 9, 8, 7, 6, 5, 4, 3, 2) % 11;
                        return (dv >= 10 ? 0 : dv) == digito(n, 9);
                    }
                case "RO":
                    {
                        if (t == 9)
                        {
                            // Skips the first three digits and weights the next five.
                            int dv9 = 11 - soma(n.Substring(3), 6, 5, 4, 3, 2) % 11;
                            return (dv9 >= 10 ? dv9 - 10 : dv9) == digito(n, 8);
                        }
                        if (t != 14) return false;
                        int dv = 11 - soma(n, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2) % 11;
                        return (dv >= 10 ? dv - 10 : dv) == digito(n, 13);
                    }
                case "RR":
                    return t == 9 && n.StartsWith("24") && soma(n, 1, 2, 3, 4, 5, 6, 7, 8) % 9 == digito(n, 8);
                case "SP":
                    // A leading letter P, which digitos strips, leaves twelve digits of which only
                    // the ninth is checked; otherwise the twelfth is checked as well.
                    if (ie.Trim().ToUpper().StartsWith("P"))
                        return t == 12 && soma(n, 1, 3, 4, 5, 6, 7, 8, 10) % 11 % 10 == digito(n, 8);
                    return t == 12 && soma(n, 1, 3, 4, 5, 6, 7, 8, 10) % 11 % 10 == digito(n, 8)
                        && soma(n, 3, 2, 10, 9, 8, 7, 6, 5, 4, 3, 2) % 11 % 10 == digito(n, 11);
                case "TO":
                    {
                        if (t == 11)
                        {
                            if (!new[] { "01", "02", "03", "99" }.Contains(n.Substring(2, 2))) return false;
                            // The third and fourth digits must be 01, 02, 03 or 99 and are
                            // dropped, leaving nine digits for the common rule.
                            n = n.Substring(0, 2) + n.Substring(4);
                        }
                        else if (t != 9) return false;
                        return modulo11(soma(n, pesosDecrescentes(9))) == digito(n, 8);
                    }
            }
            return false;
        }

        /// <summary>
        /// Bahia: 8 or 9 digits, modulo 10 or 11 by the first digit (the second one for 9 digits);
        /// the last check digit is computed first and enters the other one.
        /// </summary>
        static bool validaInscEstadualBahia(string n)
        {
            int t = n.Length;
            if (t != 8 && t != 9) return false;
            // The digits 0 to 5 and 8 select modulo 10, and the others select modulo 11.
            bool modulo10 = "0123458".IndexOf(n[t == 8 ? 0 : 1]) >= 0;
            Func<int, int> calcula = total => modulo10 ? (10 - total % 10) % 10 : modulo11(total);
            string base_ = n.Substring(0, t - 2);
            // With 8 digits, dv2 weights the first six digits by 7 down to 2, and dv1 weights
            // those six plus dv2 by 8 down to 2.
            int dv2 = calcula(soma(base_, pesosDecrescentes(t - 1)));
            int dv1 = calcula(soma(base_ + dv2, pesosDecrescentes(t)));
            return dv1 == digito(n, t - 2) && dv2 == digito(n, t - 1);
        }
    }
}

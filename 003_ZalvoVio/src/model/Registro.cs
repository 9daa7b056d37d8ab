/*
 * Computes two expiry dates from fixed digit positions of ChaveDescriptografada each time they are
 * read.
 */
using System;
using ZalvoVio.enumerators;

namespace ZalvoVio.model
{
    public class Registro
    {
        public string ChaveDescriptografada { get; set; }
        public EnumSimNao Demo { get; set; }
        public string ClienteId { get; set; }


        /// <summary>
        /// Parses "01/" + chars 0-1 + "/" + chars 2-3 with the current culture. A day-first culture
        /// reads "0325" as 1 March 2025, and a failed parse gives DateTime.MinValue.
        /// </summary>
        public DateTime DataVctoInicial
        {
            get
            {
                DateTime _dtini;
                DateTime.TryParse("01/" + ChaveDescriptografada.Substring(0, 2) + "/" + ChaveDescriptografada.Substring(2, 2), out _dtini);
                return _dtini;
            }
        }

        public DateTime DataVencimentoFinal
        {
          
            get
            {
                // Chars 4-5 and 6-7 must be digits, and the key must be at least eight long, or
                // int.Parse or Substring throws.
                return entity.Util.ultimoDiaMes(int.Parse(ChaveDescriptografada.Substring(4, 2)), int.Parse(ChaveDescriptografada.Substring(6, 2)));
            }
        }


        public string ChaveCriptografada { get; set; }
    }
}

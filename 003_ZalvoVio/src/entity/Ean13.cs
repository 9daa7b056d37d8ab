using System.Linq;

namespace ZalvoVio.entity
{
    /// <summary>
    /// EAN-13 bar code parts; the check digit is computed from the other three.
    /// </summary>
    public class Ean13
    {
        public string CountryCode { get; set; }
        public string ManufacturerCode { get; set; }
        public string ProductCode { get; set; }

        public string ChecksumDigit
        {
            get
            {
                string codigo = CountryCode + ManufacturerCode + ProductCode;
                int soma = codigo.Reverse().Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
                return ((10 - soma % 10) % 10).ToString();
            }
        }
    }
}

/*
 * Text box for decimal amounts. Keystrokes are limited to digits, comma, Backspace and the
 * clipboard shortcuts. The text is reformatted to two decimals when focus leaves, and Value is
 * read back by parsing Text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpTextBoxDecimal : TextBox
    {
        private decimal valor;
        public static string maskCNPJ
        {
            get { return "00.000.000/0000-00"; }
        }
        public decimal Value
        {
            get
            {
                // Re-parsed from Text on every read with the current culture; blank or unreadable text
                // reads as zero.
                decimal lido;
                valor = decimal.TryParse(Text, out lido) ? lido : decimal.Zero;
                return valor;
            }
            set
            {
                this.valor = value;
                // Zero and negative values display as empty text, so setting 0 or -5 reads back as
                // 0.
                this.Text = value > 0 ? valor.ToString() : "";
            }
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Text is displayed right to left.
            this.RightToLeft = RightToLeft.Yes;
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.BackColor = Color.Azure;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.BackColor = Color.White;
            if (string.IsNullOrEmpty(Text))
            { valor = decimal.Zero; return; }
            decimal lido;
            // Under a culture with a comma decimal separator, 1234,5 becomes 1.234,50. Text that
            // fails to parse is left exactly as typed.
            if (decimal.TryParse(Text, out lido))
                Text = string.Format("{0:N2}", lido);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Codes 3, 8, 22 and 24 are Ctrl+C, Backspace, Ctrl+V and Ctrl+X. These and the comma
            // pass through; any other non-digit key is discarded.
            if (e.KeyChar == 3 ||
                e.KeyChar == 08 ||
                e.KeyChar == 22 ||
                e.KeyChar == 24 ||
                e.KeyChar == ',')
            {
                return;
            }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
    }
}

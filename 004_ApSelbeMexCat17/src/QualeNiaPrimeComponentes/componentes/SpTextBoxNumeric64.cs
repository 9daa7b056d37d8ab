/*
 * Text box for 64-bit whole numbers that keeps the number in a field as well as in Text. The field
 * is refreshed when focus leaves and written back into Text when focus arrives. The Value getter
 * also overwrites the field by parsing Text. Only digits and Backspace can be typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpTextBoxNumeric64 : TextBox
    {
        private long valor;
        public long Value
        {
            get
            {
                valor = string.IsNullOrEmpty(Text.Trim()) ? 0 : long.Parse(Text);
                return valor;
            }
            set
            {
                this.valor = value;
                // Unlike the getter path, zero or a negative number is shown as typed, for example
                // 0, until the box next gains focus and blanks it.
                this.Text = valor.ToString();
            }
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            BackColor = Color.Azure;
            // On focus the last stored value is redisplayed, zero or less as empty; typed text
            // is stored when focus leaves the box.
            this.Text = valor > 0 ? valor.ToString() : string.Empty;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            BackColor = Color.White;
            if (string.IsNullOrEmpty(Text))
            {
                valor = 0;
            }
            else
            {
                long lido;
                // Text that fails to parse, such as a number past long.MaxValue, keeps the
                // previously stored value.
                if (long.TryParse(Text, out lido)) { valor = lido; }
            }
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8) { e.Handled = true; }
        }
    }
}

/*
 * Text box for whole numbers where only digits and Backspace can be typed. Value parses Text on
 * each read, so blank text reads as 0. Setting zero or a negative number shows blank text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpTextBoxNumeric : TextBox
    {
        private int valor;
        public int Value
        {
            get
            {
                // int.Parse throws when the text exceeds the int range, such as 3000000000, or
                // when pasted text holds non-digits, since pasting bypasses the key filter.
                valor = string.IsNullOrEmpty(Text.Trim()) ? 0 : int.Parse(Text);
                return valor;
            }
            set
            {
                this.valor = value;
                this.Text = value > 0 ? valor.ToString() : "";
            }
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            BackColor = Color.Azure;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            BackColor = Color.White;
            if (string.IsNullOrEmpty(Text))
            {
                valor = 0;
            }
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8) { e.Handled = true; }
        }
    }
}

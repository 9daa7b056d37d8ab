/*
 * Masked box for a postal code shaped 00.000-999, with the last three digits optional. The mask is
 * set when the control is created, and Text then returns only the digits. The box turns Azure
 * while focused and white after.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpMaskedTextBoxCep : MaskedTextBox
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Mask = "00.000-999";
            PromptChar = ' ';
            TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            BackColor = Color.Azure;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            BackColor = System.Drawing.Color.White;
        }
    }
}

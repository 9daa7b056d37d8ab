/*
 * A masked text box painted Azure while it holds keyboard focus and painted white whenever focus
 * leaves, replacing any designer color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpMaskedTextBox : MaskedTextBox
    {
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

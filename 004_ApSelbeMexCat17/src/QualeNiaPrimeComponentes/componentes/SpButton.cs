/*
 * A button that turns Azure while it holds keyboard focus and switches to the system Control color
 * whenever focus leaves it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpButton : Button
    {
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.BackColor = Color.Azure;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.BackColor = System.Drawing.SystemColors.Control;
        }
    }
}

/*
 * A check box shown in Azure while it holds keyboard focus and set to white, not its earlier
 * color, once focus leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpCheckBox : CheckBox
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

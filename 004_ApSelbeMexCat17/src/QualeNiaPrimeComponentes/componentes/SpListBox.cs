/*
 * A list box shown in Azure while it holds keyboard focus and reset to white, not its original
 * color, when focus leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpListBox : ListBox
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

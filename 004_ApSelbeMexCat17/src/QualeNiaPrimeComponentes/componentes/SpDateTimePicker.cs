/*
 * Date picker that shows nothing until a date is chosen. A single-space custom format hides the
 * date, any value change switches to the short format, and Backspace blanks it again.
 */
using System;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpDateTimePicker : DateTimePicker
    {
        public SpDateTimePicker()
        {
            CustomFormat = " ";
            Format = DateTimePickerFormat.Custom;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Keys k = e.KeyCode;
            if (k == Keys.Back)
            {
                // Only the display is blanked; Value keeps its last date.
                CustomFormat = " ";
                Format = DateTimePickerFormat.Custom;
            }
        }
        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            Format = DateTimePickerFormat.Short;
            Text = Value.ToString("dd/MM/yyyy");
        }
    }
}

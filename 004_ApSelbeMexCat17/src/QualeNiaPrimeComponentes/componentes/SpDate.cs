/*
 * Date entry control that pairs a masked text box for typed dates with a narrow calendar drop-down
 * docked at its right edge. Typed text is checked when the box is left and stored as a nullable
 * date. Picking from the calendar only copies the date into the text and focuses the box, so the
 * date is stored on the next leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QualeNiaPrimeComponentes.componentes
{
    public class SpDate : UserControl
    {
        private DateTime? Fvalue;
        private String FText;
        private IContainer components = null;
        private SpMaskedTextBox mtb;
        private DateTimePicker dtp;
        
        public DateTime? Value
        {
            get { return Fvalue; }
            set 
            {
                Fvalue = value;
                // A null value gives empty text and leaves the calendar on its last date.
                mtb.Text = Fvalue.ToString();
                if (value.HasValue) { dtp.Value = value.Value; } 
            }
        }

        public SpDate()
        {
            InitializeComponent();
        }

        private void mtb_Leave(object sender, EventArgs e)
        {
            // Value is cleared first, so rejected or failing input leaves it null. Trimmed text of
            // 5 to 9 characters is partial and rejected. Exactly 10 characters, such as
            // 25/12/2020, is parsed with the current culture. 4 or fewer counts as no date.
            Fvalue = null;
            try
            {
                if (mtb.Text.Trim().Length > 4 && mtb.Text.Trim().Length < 10)
                {
                    MessageBox.Show("Data inválida!");
                    if (mtb.CanFocus) { mtb.Focus(); }
                    return;
                }
                if (mtb.Text.Trim().Length == 10)
                {
                    DateTime d = Convert.ToDateTime(mtb.Text);
                    Fvalue = d;
                    mtb.Text = d.ToString();
                    return;
                }
                if (mtb.Text.Trim().Length <= 4)
                {
                    Fvalue = null;
                }
            }
            catch (Exception)
            {
                // Conversion failures land here, for example 31/02/2020, and Value stays null.
                MessageBox.Show("Data inválida!");
                if (mtb.CanFocus) { mtb.Focus(); }
            }
        }

        private void dtp_CloseUp(object sender, EventArgs e)
        {
            // Value is not set here; the text is parsed when the box is next left.
            mtb.Text = dtp.Value.ToString();
            if (mtb.CanFocus) { mtb.Focus(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dtp = new System.Windows.Forms.DateTimePicker();
            this.mtb = new SpMaskedTextBox();
            this.SuspendLayout();
            // 
            // dtp
            // 
            this.dtp.CalendarForeColor = System.Drawing.SystemColors.Window;
            this.dtp.CalendarTitleBackColor = System.Drawing.SystemColors.Window;
            this.dtp.CalendarTitleForeColor = System.Drawing.SystemColors.Window;
            this.dtp.CalendarTrailingForeColor = System.Drawing.SystemColors.Window;
            this.dtp.Dock = System.Windows.Forms.DockStyle.Right;
            this.dtp.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dtp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp.Location = new System.Drawing.Point(73, 0);
            this.dtp.Name = "dtp";
            this.dtp.Size = new System.Drawing.Size(18, 20);
            this.dtp.TabIndex = 1;
            this.dtp.CloseUp += new System.EventHandler(this.dtp_CloseUp);
            // 
            // mtb
            // 
            this.mtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtb.Location = new System.Drawing.Point(0, 0);
            this.mtb.Mask = "00/00/0000";
            this.mtb.Name = "mtb";
            this.mtb.PromptChar = ' ';
            this.mtb.Size = new System.Drawing.Size(91, 20);
            this.mtb.TabIndex = 0;
            this.mtb.ValidatingType = typeof(System.DateTime);
            this.mtb.Leave += new System.EventHandler(this.mtb_Leave);
            // 
            // SpDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtp);
            this.Controls.Add(this.mtb);
            this.Name = "FsDate";
            this.Size = new System.Drawing.Size(91, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace ApSelbeMexCat17.view.relatorios
{
    partial class FrmRelCalculoCreditoIcmsProprio
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.relatorioCreditoIcmsProprioBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rpvCreditoIcmsProprio = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.relatorioCreditoIcmsProprioBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // relatorioCreditoIcmsProprioBindingSource
            // 
            this.relatorioCreditoIcmsProprioBindingSource.DataSource = typeof(ZalvoVio.model.RelatorioCreditoIcmsProprio);
            // 
            // rpvCreditoIcmsProprio
            // 
            this.rpvCreditoIcmsProprio.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DsCreditoIcmsProprio";
            reportDataSource1.Value = this.relatorioCreditoIcmsProprioBindingSource;
            this.rpvCreditoIcmsProprio.LocalReport.DataSources.Add(reportDataSource1);
            this.rpvCreditoIcmsProprio.LocalReport.ReportEmbeddedResource = "ApSelbeMexCat17.view.relatorios.CreditoIcmsProprio.rdlc";
            this.rpvCreditoIcmsProprio.Location = new System.Drawing.Point(0, 0);
            this.rpvCreditoIcmsProprio.Name = "rpvCreditoIcmsProprio";
            this.rpvCreditoIcmsProprio.Size = new System.Drawing.Size(772, 608);
            this.rpvCreditoIcmsProprio.TabIndex = 0;
            // 
            // FrmRelCalculoCreditoIcmsProprio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 608);
            this.Controls.Add(this.rpvCreditoIcmsProprio);
            this.Name = "FrmRelCalculoCreditoIcmsProprio";
            this.Text = "Relatório Para Crédito Do ICMS Próprio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.relatorioCreditoIcmsProprioBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer rpvCreditoIcmsProprio;
        private System.Windows.Forms.BindingSource relatorioCreditoIcmsProprioBindingSource;
    }
}

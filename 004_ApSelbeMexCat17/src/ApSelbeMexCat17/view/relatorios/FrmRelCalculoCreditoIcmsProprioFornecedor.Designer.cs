namespace ApSelbeMexCat17.view.relatorios
{
    partial class FrmRelCalculoCreditoIcmsProprioFornecedor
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
            this.rpvCreditoIcmsProprioFornecedor = new Microsoft.Reporting.WinForms.ReportViewer();
            this.RelatorioCreditoIcmsProprioBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.RelatorioCreditoIcmsProprioBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // rpvCreditoIcmsProprioFornecedor
            // 
            this.rpvCreditoIcmsProprioFornecedor.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DsCredICMSPropForn";
            reportDataSource1.Value = this.RelatorioCreditoIcmsProprioBindingSource;
            this.rpvCreditoIcmsProprioFornecedor.LocalReport.DataSources.Add(reportDataSource1);
            this.rpvCreditoIcmsProprioFornecedor.LocalReport.ReportEmbeddedResource = "ApSelbeMexCat17.view.relatorios.CreditoIcmsProprioFornecedor.rdlc";
            this.rpvCreditoIcmsProprioFornecedor.Location = new System.Drawing.Point(0, 0);
            this.rpvCreditoIcmsProprioFornecedor.Name = "rpvCreditoIcmsProprioFornecedor";
            this.rpvCreditoIcmsProprioFornecedor.Size = new System.Drawing.Size(772, 608);
            this.rpvCreditoIcmsProprioFornecedor.TabIndex = 0;
            // 
            // RelatorioCreditoIcmsProprioBindingSource
            // 
            this.RelatorioCreditoIcmsProprioBindingSource.DataSource = typeof(ZalvoVio.model.RelatorioCreditoIcmsProprio);
            // 
            // FrmRelCalculoCreditoIcmsProprioFornecedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 608);
            this.Controls.Add(this.rpvCreditoIcmsProprioFornecedor);
            this.Name = "FrmRelCalculoCreditoIcmsProprioFornecedor";
            this.Text = "Relatório Para Crédito Do ICMS Próprio por Fornecedor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmRelCalculoCreditoIcmsProprioFornecedor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RelatorioCreditoIcmsProprioBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer rpvCreditoIcmsProprioFornecedor;
        private System.Windows.Forms.BindingSource RelatorioCreditoIcmsProprioBindingSource;
    }
}

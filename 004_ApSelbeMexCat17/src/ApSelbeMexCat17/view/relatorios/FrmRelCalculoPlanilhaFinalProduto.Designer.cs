namespace ApSelbeMexCat17.view.relatorios
{
    partial class FrmRelCalculoPlanilhaFinalProduto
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.rpvPlanilhaProdutoFinal = new Microsoft.Reporting.WinForms.ReportViewer();
            this.relatorioPlanilhaProdutoFinalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.relatorioCalculoProdutoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.relatorioPlanilhaProdutoFinalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relatorioCalculoProdutoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // rpvPlanilhaProdutoFinal
            // 
            this.rpvPlanilhaProdutoFinal.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DsGeral";
            reportDataSource1.Value = this.relatorioCalculoProdutoBindingSource;
            reportDataSource2.Name = "PlanilhaProdutoFinal";
            reportDataSource2.Value = this.relatorioPlanilhaProdutoFinalBindingSource;
            this.rpvPlanilhaProdutoFinal.LocalReport.DataSources.Add(reportDataSource1);
            this.rpvPlanilhaProdutoFinal.LocalReport.DataSources.Add(reportDataSource2);
            this.rpvPlanilhaProdutoFinal.LocalReport.ReportEmbeddedResource = "ApSelbeMexCat17.view.relatorios.PlanilhaFinalProduto.rdlc";
            this.rpvPlanilhaProdutoFinal.Location = new System.Drawing.Point(0, 0);
            this.rpvPlanilhaProdutoFinal.Name = "rpvPlanilhaProdutoFinal";
            this.rpvPlanilhaProdutoFinal.Size = new System.Drawing.Size(791, 602);
            this.rpvPlanilhaProdutoFinal.TabIndex = 0;
            // 
            // relatorioPlanilhaProdutoFinalBindingSource
            // 
            this.relatorioPlanilhaProdutoFinalBindingSource.DataSource = typeof(ZalvoVio.model.RelatorioPlanilhaProdutoFinal);
            // 
            // relatorioCalculoProdutoBindingSource
            // 
            this.relatorioCalculoProdutoBindingSource.DataSource = typeof(ZalvoVio.model.RelatorioCalculoProduto);
            // 
            // FrmRelCalculoPlanilhaFinalProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 602);
            this.Controls.Add(this.rpvPlanilhaProdutoFinal);
            this.Name = "FrmRelCalculoPlanilhaFinalProduto";
            this.Text = "Relatório Planilha Final de Produtos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.relatorioPlanilhaProdutoFinalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relatorioCalculoProdutoBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer rpvPlanilhaProdutoFinal;
        private System.Windows.Forms.BindingSource relatorioCalculoProdutoBindingSource;
        private System.Windows.Forms.BindingSource relatorioPlanilhaProdutoFinalBindingSource;
    }
}

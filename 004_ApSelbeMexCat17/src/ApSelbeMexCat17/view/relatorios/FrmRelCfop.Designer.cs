namespace ApSelbeMexCat17.view.relatorios {
    partial class FrmRelCfop {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.CfopRelatorioBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rvRelCfop = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.CfopRelatorioBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // CfopRelatorioBindingSource
            // 
            this.CfopRelatorioBindingSource.DataSource = typeof(ZalvoVio.model_relatorio.CfopRelatorio);
            // 
            // rvRelCfop
            // 
            this.rvRelCfop.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DsRelCfop";
            reportDataSource1.Value = this.CfopRelatorioBindingSource;
            this.rvRelCfop.LocalReport.DataSources.Add(reportDataSource1);
            this.rvRelCfop.LocalReport.ReportEmbeddedResource = "ApSelbeMexCat17.view.relatorios.RelCfop.rdlc";
            this.rvRelCfop.Location = new System.Drawing.Point(0, 0);
            this.rvRelCfop.Name = "rvRelCfop";
            this.rvRelCfop.Size = new System.Drawing.Size(781, 558);
            this.rvRelCfop.TabIndex = 13;
            // 
            // FrmRelCfop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 558);
            this.Controls.Add(this.rvRelCfop);
            this.Name = "FrmRelCfop";
            this.Text = "Relatório de CFOP";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmRelCfop_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CfopRelatorioBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer rvRelCfop;
        private System.Windows.Forms.BindingSource CfopRelatorioBindingSource;
    }
}

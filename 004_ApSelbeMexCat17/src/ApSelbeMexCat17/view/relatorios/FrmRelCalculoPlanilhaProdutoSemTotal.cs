/*
 * Shows the monthly product worksheet report without totals on screen, or exports it as PDF files,
 * through a ReportViewer bound to an embedded RDLC report. preencheRelatorioPlanilhaProduto
 * recalculates products on a worker thread when needed and chooses rows by product id, caller list
 * or all stored rows. It then either opens the form modally or cuts the rows into product-id
 * ranges found by localizaIdsProduto, writing one PDF per range. The only behavioral difference
 * from the variant with totals is how it treats an empty caller list.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using ZalvoVio.dao.bll;
using ZalvoVio.entity;
using ZalvoVio.model;
using Microsoft.Reporting.WinForms;
using System.Linq;
using System.Threading.Tasks;

namespace ApSelbeMexCat17.view.relatorios
{
    public class FrmRelCalculoPlanilhaProdutoSemTotal : Form
    {
        /// <summary>
        /// Used only for the background calculaProduto call; the other calculation lookups are
        /// static.
        /// </summary>
        CalculoProdutoBll calculoProdutoBll;

        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer rpvCalculoProdutoSemTotal;
        private System.Windows.Forms.BindingSource RelatorioCalculoProdutoBindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        public FrmRelCalculoPlanilhaProdutoSemTotal()
        {
            calculoProdutoBll = new CalculoProdutoBll();
            InitializeComponent();
        }

        /// <summary>
        /// Nothing runs on load, so the report renders only through the RefreshReport calls in
        /// preencheRelatorioPlanilhaProduto.
        /// </summary>
        private void FrmRelCalculoPlanilhaProdutoSemTotal_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// frm owns the calculation wait message, and idProduto 0 means all products. visualizar
        /// allows recalculation to be skipped, the caller list overrides the stored rows, and
        /// gerarPdf selects file export over display. As an async void method, the caller cannot
        /// await its completion.
        /// </summary>
        public async void preencheRelatorioPlanilhaProduto(System.Windows.Forms.Form frm, int idProduto = 0, bool visualizar = false, List<RelatorioCalculoProduto> lstRelCalcProduto = null, bool gerarPdf = false)
        {
            // Clearing first keeps an earlier call's rows and report out of this run.
            rpvCalculoProdutoSemTotal.Clear();
            RelatorioCalculoProdutoBindingSource.Clear();

            List<RelatorioCalculoProduto> lstRelatorio;
            // Skips the calculation only when the caller asks just to view and a general
            // calculation already exists.
            if (!visualizar || !CalculoProdutoBll.foiCalculadoGeral())
            {
                try
                {
                    Util.msnAguardando(frm, "Calculando Todos Produtos, do período: " + PeriodoSelecionado.MesAnoReferenciaFormatada);
                    // The calculation runs off the UI thread while the wait message stays visible.
                    await Task.Run(() => { calculoProdutoBll.calculaProduto(idProduto); });
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());
                }
                finally
                {
                    // The wait message goes away on success and on failure.
                    Util.destroiAguardando();
                }
            }

            if (idProduto > 0)
            {
                lstRelatorio = CalculoProdutoBll.getListRelatorioCalculoProduto(idProduto);
            }
            else if (lstRelCalcProduto != null)
            {
                // Sorting by idProduto groups rows by product, which the id-range split below
                // relies on.
                lstRelatorio = lstRelCalcProduto.OrderBy(x => x.idProduto).ThenBy(cx => cx.dtEmissao).ThenBy(cx => cx.tpNf).ToList();
            }
            else
            {
                lstRelatorio = CalculoProdutoBll.getListRelatorioCalculoProduto();
            }

            if (lstRelatorio.Count > 0 && !gerarPdf)
            {
                RelatorioCalculoProdutoBindingSource.DataSource = lstRelatorio;

                System.Collections.Generic.List<ReportParameter> parametros = new System.Collections.Generic.List<ReportParameter>();
                parametros.Add(new ReportParameter("RazaoSocial", PeriodoSelecionado.RazaoSocialEmpresa));
                parametros.Add(new ReportParameter("InscEstadual", PeriodoSelecionado.InscricaoEstadualEmpresa));
                parametros.Add(new ReportParameter("MesAnoRef", PeriodoSelecionado.MesAnoReferenciaFormatada));
                parametros.Add(new ReportParameter("EmpresaRevenda", ZalvoVio.bll.EmpresaRevendaBll.getObj().mensagemProntaRelatorio));

                // Parameters are applied before the refresh so the header values render.
                rpvCalculoProdutoSemTotal.LocalReport.SetParameters(parametros);
                rpvCalculoProdutoSemTotal.RefreshReport();

                try
                {
                    // Modal; execution continues only after the user closes the report.
                    ShowDialog();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    Util.destroiAguardando();
                }
            }
            else if (lstRelatorio.Count > 0 & gerarPdf)
            {
                List<int> lstIds = new List<int>();
                Util.msnAguardando(this, "Gerando arquivo PDF !");

                // Boundary ids come from every 30,000th row plus the last row.
                lstIds = localizaIdsProduto(lstRelatorio);

                int idProdInicial = 0;
                int idProdFinal = 0;

                string nomeArquivoPdf = "";
                saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = "Planilha Mensal";

                // Cancelling the save dialog exits after closing the wait message, without
                // rendering.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    nomeArquivoPdf = saveFileDialog.FileName;
                    saveFileDialog.Dispose();
                }
                else
                {
                    Util.destroiAguardando();
                    return;
                }

                try
                {
                    for (int i = 0; i < lstIds.Count; i++)
                    {
                        // Pumps window messages so the UI keeps responding between parts.
                        Application.DoEvents();

                        List<RelatorioCalculoProduto> lstRel = lstRelatorio;

                        idProdFinal = int.Parse(lstIds[i].ToString());
                        // Non-final parts exclude their boundary id and the final part includes
                        // it; boundaries [150, 300] give ids 0 to 149, then 150 to 300.
                        if ((i + 1) < lstIds.Count)
                        {
                            RelatorioCalculoProdutoBindingSource.DataSource = lstRel.Where(x => x.idProduto >= idProdInicial && x.idProduto < idProdFinal);
                        }
                        else
                        {
                            RelatorioCalculoProdutoBindingSource.DataSource = lstRel.Where(x => x.idProduto >= idProdInicial && x.idProduto <= idProdFinal);
                        }

                        // The next part starts at this boundary.
                        idProdInicial = idProdFinal;

                        System.Collections.Generic.List<ReportParameter> parametros = new System.Collections.Generic.List<ReportParameter>();
                        parametros.Add(new ReportParameter("RazaoSocial", PeriodoSelecionado.RazaoSocialEmpresa));
                        parametros.Add(new ReportParameter("InscEstadual", PeriodoSelecionado.InscricaoEstadualEmpresa));
                        parametros.Add(new ReportParameter("MesAnoRef", PeriodoSelecionado.MesAnoReferenciaFormatada));
                        parametros.Add(new ReportParameter("EmpresaRevenda", ZalvoVio.bll.EmpresaRevendaBll.getObj().mensagemProntaRelatorio));

                        rpvCalculoProdutoSemTotal.LocalReport.SetParameters(parametros);
                        rpvCalculoProdutoSemTotal.RefreshReport();


                        Warning[] warnings;
                        string[] streamids;
                        string mimeType;
                        string encoding;
                        string filenameExtension;

                        // Each part is rendered to PDF bytes with default device settings.
                        byte[] bytes = rpvCalculoProdutoSemTotal.LocalReport.Render("PDF", null, out mimeType, out encoding, out filenameExtension,
                                                     out streamids, out warnings);

                        // Multiple parts are written as "<name>_1.pdf", "<name>_2.pdf" and so on
                        // in the chosen folder.
                        if (lstIds.Count > 1)
                        {
                            nomeArquivoPdf = System.IO.Path.GetDirectoryName(saveFileDialog.FileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(saveFileDialog.FileName) + "_" + (i + 1) + System.IO.Path.GetExtension(saveFileDialog.FileName);
                        }
                        else
                        {
                            nomeArquivoPdf = saveFileDialog.FileName;
                        }

                        if (!string.IsNullOrEmpty(nomeArquivoPdf))
                        {
                            // Creates the file, replacing any existing one.
                            using (FileStream stream = new FileStream(nomeArquivoPdf, FileMode.Create))
                            {
                                stream.Write(bytes, 0, bytes.Length);
                                stream.Close();
                            }
                        }
                    }

                    // Shows the output folder once all parts are saved.
                    Process.Start(System.IO.Path.GetDirectoryName(saveFileDialog.FileName));
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // Runs whether the export succeeds or throws.
                    Util.destroiAguardando();
                }
            }
            else
            {
                Util.msnInformacao("Não existe lançamentos para esse produto no periodo " + PeriodoSelecionado.MesAnoReferenciaFormatada);
            }
        }

        /// <summary>
        /// Returns split ids for the PDF parts: one at every 30,000th row, plus the last row's id
        /// if not already present. For 30,001 rows it returns the ids of row 30,000 and row 30,001;
        /// for an empty list it returns [0].
        /// </summary>
        public System.Collections.Generic.List<int> localizaIdsProduto(List<RelatorioCalculoProduto> lst)
        {
            int cont = 0;
            int ultIdProd = 0;
            System.Collections.Generic.List<int> lstId = new System.Collections.Generic.List<int>();

            for (int i = 0; i < lst.Count; i++)
            {
                cont++;
                if (cont == 30000)
                {
                    lstId.Add(lst[i].idProduto);
                    cont = 0;
                }
                ultIdProd = lst[i].idProduto;
            }

            // Keeps the final id from being added twice when the row count is an exact multiple of
            // 30,000.
            if (!lstId.Contains(ultIdProd))
            {
                lstId.Add(ultIdProd);
            }

            return lstId;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the viewer to fill the maximized form and loads the embedded
        /// PlanilhaProdutoSemTotal report. The binding source is linked to the report dataset
        /// "DsGeral", so the name has to match the one defined in the RDLC.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.RelatorioCalculoProdutoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rpvCalculoProdutoSemTotal = new Microsoft.Reporting.WinForms.ReportViewer();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.RelatorioCalculoProdutoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // RelatorioCalculoProdutoBindingSource
            // 
            this.RelatorioCalculoProdutoBindingSource.DataSource = typeof(ZalvoVio.model.RelatorioCalculoProduto);
            // 
            // rpvCalculoProdutoSemTotal
            // 
            this.rpvCalculoProdutoSemTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DsGeral";
            reportDataSource1.Value = this.RelatorioCalculoProdutoBindingSource;
            this.rpvCalculoProdutoSemTotal.LocalReport.DataSources.Add(reportDataSource1);
            this.rpvCalculoProdutoSemTotal.LocalReport.ReportEmbeddedResource = "ApSelbeMexCat17.view.relatorios.PlanilhaProdutoSemTotal.rdlc";
            this.rpvCalculoProdutoSemTotal.Location = new System.Drawing.Point(0, 0);
            this.rpvCalculoProdutoSemTotal.Name = "rpvCalculoProdutoSemTotal";
            this.rpvCalculoProdutoSemTotal.Size = new System.Drawing.Size(802, 617);
            this.rpvCalculoProdutoSemTotal.TabIndex = 0;
            // 
            // FrmRelCalculoPlanilhaProdutoSemTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 617);
            this.Controls.Add(this.rpvCalculoProdutoSemTotal);
            this.Name = "FrmRelCalculoPlanilhaProdutoSemTotal";
            this.Text = "Relatório Planilha de Produtos Sem Totais";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmRelCalculoPlanilhaProdutoSemTotal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RelatorioCalculoProdutoBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

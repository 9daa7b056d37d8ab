/*
 * Shows the monthly product worksheet report with totals on screen, or exports it as PDF files,
 * using an embedded RDLC report in a ReportViewer. The entry point,
 * preencheRelatorioPlanilhaProduto, first runs the product calculation on a worker thread when
 * needed. It then takes its rows from one product id, a caller-supplied list or all stored rows.
 * It either binds them and opens the form modally, or uses localizaIdsProduto to split them into
 * product-id ranges that are rendered as separate PDF files.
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
    public class FrmRelCalculoPlanilhaProduto : Form
    {
        /// <summary>
        /// Instance used only for calculaProduto; the row lookups and the calculated check are
        /// static calls on the same class.
        /// </summary>
        CalculoProdutoBll calculoProdutoBll;

        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer rpvCalculoProduto;
        private System.Windows.Forms.BindingSource RelatorioCalculoProdutoBindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        public FrmRelCalculoPlanilhaProduto()
        {
            calculoProdutoBll = new CalculoProdutoBll();
            InitializeComponent();
        }

        /// <summary>
        /// idProduto &gt; 0 limits both the calculation and the report to one product, and 0 means
        /// all products. visualizar skips recalculation when a general calculation already exists.
        /// A non-empty lstRelCalcProduto replaces the stored rows when no id is given. gerarPdf
        /// switches from screen display to file export. Because the method is async void, the
        /// caller cannot await it and continues once the background calculation starts.
        /// </summary>
        public async void preencheRelatorioPlanilhaProduto(System.Windows.Forms.Form frm, int idProduto = 0, bool visualizar = false, List<RelatorioCalculoProduto> lstRelCalcProduto = null, bool gerarPdf = false)
        {
            // Clears both the viewer and the binding source so a reused form never shows rows from
            // an earlier call.
            rpvCalculoProduto.Clear();
            RelatorioCalculoProdutoBindingSource.Clear();

            List<RelatorioCalculoProduto> lstRelatorio;
            // Recalculates unless the caller only wants to view and a general calculation already
            // exists; for example, visualizar=true after a full run goes straight to reading rows.
            if (!visualizar || !CalculoProdutoBll.foiCalculadoGeral())
            {
                try
                {
                    Util.msnAguardando(frm, "Calculando Todos Produtos, do período: " + PeriodoSelecionado.MesAnoReferenciaFormatada);
                    // Runs on a thread-pool thread so the UI stays responsive while the wait
                    // message is up; the code after the await resumes on the UI thread.
                    await Task.Run(() => { calculoProdutoBll.calculaProduto(idProduto); });
                }
                catch (Exception ex)
                {
                    // ex.ToString() keeps the original type and stack trace in the new message,
                    // because the original exception is not passed as the inner exception.
                    throw new Exception(ex.ToString());
                }
                finally
                {
                    // Removes the wait message whether the calculation succeeded or threw.
                    Util.destroiAguardando();
                }
            }

            // Row source precedence is a specific product first, then a non-empty caller list,
            // then all stored rows.
            if (idProduto > 0)
            {
                lstRelatorio = CalculoProdutoBll.getListRelatorioCalculoProduto(idProduto);
            }
            else if (lstRelCalcProduto != null && lstRelCalcProduto.Count > 0)
            {
                // Ordering by idProduto first groups each product's rows in ascending id order,
                // which localizaIdsProduto and the PDF range filters depend on.
                lstRelatorio = lstRelCalcProduto.OrderBy(x => x.idProduto).ThenBy(cx => cx.dtEmissao).ThenBy(cx => cx.tpNf).ToList();
            }
            else
            {
                lstRelatorio = CalculoProdutoBll.getListRelatorioCalculoProduto();
            }

            if (lstRelatorio.Count > 0 && !gerarPdf)
            {
                RelatorioCalculoProdutoBindingSource.DataSource = lstRelatorio;

                // Parameter names must match those declared in the RDLC, and SetParameters runs
                // before RefreshReport so the values appear in the rendered report.
                System.Collections.Generic.List<ReportParameter> parametros = new System.Collections.Generic.List<ReportParameter>();
                parametros.Add(new ReportParameter("RazaoSocial", PeriodoSelecionado.RazaoSocialEmpresa));
                parametros.Add(new ReportParameter("InscEstadual", PeriodoSelecionado.InscricaoEstadualEmpresa));
                parametros.Add(new ReportParameter("MesAnoRef", PeriodoSelecionado.MesAnoReferenciaFormatada));
                parametros.Add(new ReportParameter("EmpresaRevenda", ZalvoVio.bll.EmpresaRevendaBll.getObj().mensagemProntaRelatorio));

                rpvCalculoProduto.LocalReport.SetParameters(parametros);
                rpvCalculoProduto.RefreshReport();

                try
                {
                    // Blocks until the user closes the report window.
                    ShowDialog();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // Also closes any wait message still open once the viewer is closed.
                    Util.destroiAguardando();
                }
            }
            else if (lstRelatorio.Count > 0 & gerarPdf)
            {
                List<int> lstIds = new List<int>();
                Util.msnAguardando(this, "Gerando arquivo PDF !");

                // Each boundary id marks where a PDF part ends. With 65,000 rows, the list holds
                // the ids at rows 30,000 and 60,000 plus the last row's id, giving three files.
                lstIds = localizaIdsProduto(lstRelatorio);

                int idProdInicial = 0;
                int idProdFinal = 0;

                string nomeArquivoPdf = "";
                saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = "Planilha Mensal";

                // Cancelling closes the wait message and ends the export before anything is
                // rendered.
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
                        // Lets pending window messages run between parts so the wait message keeps
                        // repainting during long renders.
                        Application.DoEvents();

                        List<RelatorioCalculoProduto> lstRel = lstRelatorio;

                        idProdFinal = int.Parse(lstIds[i].ToString());
                        // Every part except the last takes ids from the previous boundary up to,
                        // but not including, the current one, and the last part includes its
                        // boundary. With boundaries [150, 300], part 1 gets ids 0 to 149 and part
                        // 2 gets 150 to 300, so no product spans two files.
                        if ((i + 1) < lstIds.Count)
                        {
                            RelatorioCalculoProdutoBindingSource.DataSource = lstRel.Where(x => x.idProduto >= idProdInicial && x.idProduto < idProdFinal);
                        }
                        else
                        {
                            RelatorioCalculoProdutoBindingSource.DataSource = lstRel.Where(x => x.idProduto >= idProdInicial && x.idProduto <= idProdFinal);
                        }

                        // The current boundary becomes the inclusive start of the next part.
                        idProdInicial = idProdFinal;

                        // Parameters are set again for each part after the data source changes.
                        System.Collections.Generic.List<ReportParameter> parametros = new System.Collections.Generic.List<ReportParameter>();
                        parametros.Add(new ReportParameter("RazaoSocial", PeriodoSelecionado.RazaoSocialEmpresa));
                        parametros.Add(new ReportParameter("InscEstadual", PeriodoSelecionado.InscricaoEstadualEmpresa));
                        parametros.Add(new ReportParameter("MesAnoRef", PeriodoSelecionado.MesAnoReferenciaFormatada));
                        parametros.Add(new ReportParameter("EmpresaRevenda", ZalvoVio.bll.EmpresaRevendaBll.getObj().mensagemProntaRelatorio));

                        rpvCalculoProduto.LocalReport.SetParameters(parametros);
                        rpvCalculoProduto.RefreshReport();


                        Warning[] warnings;
                        string[] streamids;
                        string mimeType;
                        string encoding;
                        string filenameExtension;

                        // Renders the currently filtered rows to PDF bytes in memory; passing null
                        // device info leaves page settings at their defaults.
                        byte[] bytes = rpvCalculoProduto.LocalReport.Render("PDF", null, out mimeType, out encoding, out filenameExtension,
                                                     out streamids, out warnings);

                        // When there are several parts, each gets a numeric suffix beside the
                        // chosen file, so "Planilha Mensal.pdf" becomes "Planilha Mensal_1.pdf",
                        // "Planilha Mensal_2.pdf" and so on; a single part keeps the chosen name.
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
                            // FileMode.Create overwrites any existing file of the same name.
                            using (FileStream stream = new FileStream(nomeArquivoPdf, FileMode.Create))
                            {
                                stream.Write(bytes, 0, bytes.Length);
                                stream.Close();
                            }
                        }
                    }

                    // Opens the folder holding the exported files in the shell after every part is
                    // written.
                    Process.Start(System.IO.Path.GetDirectoryName(saveFileDialog.FileName));
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // The wait message is closed whether the export finishes or fails.
                    Util.destroiAguardando();
                }
            }
            else
            {
                // Reached when the selected source yields no rows.
                Util.msnInformacao("Não existe lançamentos para esse produto no periodo " + PeriodoSelecionado.MesAnoReferenciaFormatada);
            }
        }

        /// <summary>
        /// Walks the rows once and records the idProduto of every 30,000th row as a split point,
        /// then adds the last row's id unless it is already recorded. An empty list returns a
        /// single 0. The ids serve as upper bounds for the range filters in
        /// preencheRelatorioPlanilhaProduto, so each part holds about 30,000 rows only when the
        /// rows are ordered by idProduto.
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

            // Prevents a duplicate when the last row is itself a 30,000th row; for example,
            // exactly 60,000 rows yields two ids, not three.
            if (!lstId.Contains(ultIdProd))
            {
                lstId.Add(ultIdProd);
            }

            return lstId;
        }

        /// <summary>
        /// Refreshes the viewer when the form loads so the bound rows are rendered as the dialog
        /// appears.
        /// </summary>
        private void FrmRelCalculoPlanilhaProduto_Load(object sender, EventArgs e)
        {
            rpvCalculoProduto.RefreshReport();
        }

        /// <summary>
        /// Disposing the designer container also disposes the binding source it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a viewer that fills the maximized form, loads the embedded PlanilhaProduto report
        /// and links the binding source to the report dataset named "DsGeral"; that name must match
        /// the dataset inside the RDLC for rows to reach the report.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.RelatorioCalculoProdutoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rpvCalculoProduto = new Microsoft.Reporting.WinForms.ReportViewer();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.RelatorioCalculoProdutoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // RelatorioCalculoProdutoBindingSource
            // 
            this.RelatorioCalculoProdutoBindingSource.DataSource = typeof(ZalvoVio.model.RelatorioCreditoIcmsProprio);
            // 
            // rpvCalculoProduto
            // 
            this.rpvCalculoProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DsGeral";
            reportDataSource1.Value = this.RelatorioCalculoProdutoBindingSource;
            this.rpvCalculoProduto.LocalReport.DataSources.Add(reportDataSource1);
            this.rpvCalculoProduto.LocalReport.ReportEmbeddedResource = "ApSelbeMexCat17.view.relatorios.PlanilhaProduto.rdlc";
            this.rpvCalculoProduto.Location = new System.Drawing.Point(0, 0);
            this.rpvCalculoProduto.Name = "rpvCalculoProduto";
            this.rpvCalculoProduto.Size = new System.Drawing.Size(802, 617);
            this.rpvCalculoProduto.TabIndex = 0;
            // 
            // FrmRelCalculoPlanilhaProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 617);
            this.Controls.Add(this.rpvCalculoProduto);
            this.Name = "FrmRelCalculoPlanilhaProduto";
            this.Text = "Relatório Planilha de Produtos Com Totais";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmRelCalculoPlanilhaProduto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RelatorioCalculoProdutoBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Loads the own-ICMS credit rows for the selected period into a report viewer and shows them in a
 * modal window. A product calculation may run first on a worker thread, behind a waiting message.
 * The rows are then read through a static CalculoProdutoBll call and bound to the binding source
 * that the designer ties to the report's dataset. Any exception raised inside the method is caught
 * and shown as an error message.
 */
using ZalvoVio.bll;
using ZalvoVio.dao.bll;
using ZalvoVio.entity;
using ZalvoVio.model;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ApSelbeMexCat17.view.relatorios
{
    public partial class FrmRelCalculoCreditoIcmsProprio : Form
    {
        /// <summary>
        /// This instance is used only for calculaProduto; the listing and the already-calculated
        /// check are static members.
        /// </summary>
        CalculoProdutoBll calculoProdutoBll;

        public FrmRelCalculoCreditoIcmsProprio()
        {
            calculoProdutoBll = new CalculoProdutoBll();
            InitializeComponent();
        }

        public async void preencheRelatorioPlanilhaICMSProp(Form frm, bool visualizar)
        {
            try
            {
                // Clears the viewer and the binding source first, so a reused form does not show
                // rows from an earlier call.
                this.rpvCreditoIcmsProprio.Clear();
                this.relatorioCreditoIcmsProprioBindingSource.Clear();

                // Recalculates when visualizar is false or no general calculation is recorded;
                // visualizar true with foiCalculadoGeral true goes straight to listing.
                if (!visualizar || !CalculoProdutoBll.foiCalculadoGeral())
                {
                    try
                    {
                        Util.msnAguardando(frm, "Calculando Relatório Crédito de Icms Próprio dos produtos, do periodo: " + PeriodoSelecionado.MesAnoReferenciaFormatada);
                        // The await lets the UI thread keep running during the calculation, and
                        // the finally block closes the waiting message whether it succeeds or
                        // throws.
                        await Task.Run(() =>
                        {
                            calculoProdutoBll.calculaProduto(0);
                        });
                    }
                    catch (Exception exx)
                    {
                        // Rethrows as a plain Exception whose message is the original's full text,
                        // which the outer catch then displays.
                        throw new Exception(exx.ToString());
                    }
                    finally
                    {
                        Util.destroiAguardando();
                    }
                }


                // The false argument is the ordering flag that the supplier variant of this form
                // takes as orderPorRazaSocial.
                List<RelatorioCreditoIcmsProprio> listRelatorio = CalculoProdutoBll.getListRelatorioCreditoIcmsProprio(false);

                this.relatorioCreditoIcmsProprioBindingSource.DataSource = listRelatorio;

                // With no rows, the parameters and dialog are skipped and control falls through to
                // the no-entries message.
                if (listRelatorio.Count > 0)
                {
                    List<ReportParameter> par = new List<ReportParameter>();

                    par.Add(new ReportParameter("EmpresaRevenda", EmpresaRevendaBll.getObj().mensagemProntaRelatorio));
                    this.rpvCreditoIcmsProprio.LocalReport.SetParameters(par);


                    this.rpvCreditoIcmsProprio.RefreshReport();
                    // ShowDialog blocks until the user closes the report; the return skips the
                    // no-entries message.
                    this.ShowDialog();
                    return;
                }

                Util.msnInformacao("Não existe lançamentos para esse produto no periodo " + PeriodoSelecionado.MesAnoReferenciaFormatada);
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
        }
    }
}

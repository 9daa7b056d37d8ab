/*
 * Loads own-ICMS credit rows into the supplier report's dataset and shows them in a modal window,
 * with an optional ordering flag. A calculation may run first on a worker thread behind a waiting
 * message. The rows are then bound, and EmpresaRevenda is set before the dialog opens. A Load
 * handler refreshes the viewer once ShowDialog displays the form.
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
    public partial class FrmRelCalculoCreditoIcmsProprioFornecedor : Form
    {
        /// <summary>
        /// Used only to run calculaProduto; listing and the calculated check are static calls.
        /// </summary>
        CalculoProdutoBll calculoProdutoBll;

        public FrmRelCalculoCreditoIcmsProprioFornecedor()
        {
            calculoProdutoBll = new CalculoProdutoBll();
            InitializeComponent();
        }

        /// <summary>
        /// orderPorRazaSocial defaults to false and is passed unchanged to the listing call;
        /// visualizar true reuses an existing general calculation.
        /// </summary>
        public async void preencheRelatorioPlanilhaICMSPropForn(Form frm, bool visualizar, bool orderPorRazaSocial = false)
        {
            try
            {
                // Resetting the viewer and rows lets the same form instance be filled again
                // without stale data.
                this.rpvCreditoIcmsProprioFornecedor.Clear();
                this.RelatorioCreditoIcmsProprioBindingSource.Clear();

                // The calculation is skipped only when visualizar is true and foiCalculadoGeral
                // reports a general calculation already done.
                if (!visualizar || !CalculoProdutoBll.foiCalculadoGeral())
                {
                    try
                    {
                        Util.msnAguardando(frm, "Calculando Relatório Crédito de Icms Próprio dos produtos, do periodo: " + PeriodoSelecionado.MesAnoReferenciaFormatada);
                        await Task.Run(() =>
                        {
                            calculoProdutoBll.calculaProduto(0);
                        });
                    }
                    catch (Exception exx)
                    {
                        // The full text of the original exception becomes the message, so the
                        // outer catch shows its stack details too.
                        throw new Exception(exx.ToString());
                    }
                    finally
                    {
                        Util.destroiAguardando();
                    }
                }


                List<RelatorioCreditoIcmsProprio> listRelatorio = CalculoProdutoBll.getListRelatorioCreditoIcmsProprio(orderPorRazaSocial);

                this.RelatorioCreditoIcmsProprioBindingSource.DataSource = listRelatorio;


                // An empty list leaves the form unshown and reports that the period has no
                // entries.
                if (listRelatorio.Count > 0)
                {
                    List<ReportParameter> par = new List<ReportParameter>();

                    // The parameter name must match one declared in the embedded rdlc that the
                    // designer loads.
                    par.Add(new ReportParameter("EmpresaRevenda", EmpresaRevendaBll.getObj().mensagemProntaRelatorio));
                    this.rpvCreditoIcmsProprioFornecedor.LocalReport.SetParameters(par);

                    this.rpvCreditoIcmsProprioFornecedor.RefreshReport();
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

        /// <summary>
        /// Runs when ShowDialog first shows the form, by which time the rows and EmpresaRevenda
        /// parameter are already set.
        /// </summary>
        private void FrmRelCalculoCreditoIcmsProprioFornecedor_Load(object sender, EventArgs e)
        {
            rpvCreditoIcmsProprioFornecedor.RefreshReport();
        }
    }
}

/*
 * Builds the final product spreadsheet report for the selected period and shows it in a modal
 * window. The caller's visualizar flag and the general-calculation check decide whether
 * calculaProduto runs first. It runs on a worker thread while a waiting message sits over the
 * caller's form. The final product rows are then read through a static call and bound to the
 * PlanilhaProdutoFinal dataset. If rows exist, the report gets company, CNPJ, period and reseller
 * parameters and opens modally; failures surface as error messages.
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
    public partial class FrmRelCalculoPlanilhaFinalProduto : Form
    {

        /// <summary>
        /// Instance used only for calculaProduto; the other calls here are static.
        /// </summary>
        CalculoProdutoBll calculoProdutoBll;

        public FrmRelCalculoPlanilhaFinalProduto()
        {
            calculoProdutoBll = new CalculoProdutoBll();
            InitializeComponent();
        }

        public async void preencheRelatorioPlanilhaFinalProduto(Form frm, bool visualizar)
        {
            try
            {
                this.rpvPlanilhaProdutoFinal.Clear();
                this.relatorioPlanilhaProdutoFinalBindingSource.Clear();

                // For example, visualizar false always recalculates, even when a general
                // calculation is already recorded.
                if (!visualizar || !CalculoProdutoBll.foiCalculadoGeral())
                {
                    try
                    {
                        Util.msnAguardando(frm, "Calculando Planilha Final dos Produtos, do periodo: " + PeriodoSelecionado.MesAnoReferenciaFormatada);

                        // Awaiting keeps the UI responsive while the calculation runs.
                        await Task.Run(() =>
                        {
                            calculoProdutoBll.calculaProduto(0);
                        });
                    }
                    catch (Exception exx)
                    {
                        throw new Exception(exx.ToString());
                    }
                    finally
                    {
                        // Always closes the waiting message, including when the calculation threw.
                        Util.destroiAguardando();
                    }
                }


                // Only this dataset is filled here; the list's count decides between showing the
                // report and the no-entries message.
                List<RelatorioPlanilhaProdutoFinal> listRelatorio = CalculoProdutoBll.getListRelatorioCalculoProdutoFinal();

                this.relatorioPlanilhaProdutoFinalBindingSource.DataSource = listRelatorio;

                if (listRelatorio.Count > 0)
                {
                    List<ReportParameter> par = new List<ReportParameter>();

                    // All four values come from shared period and reseller state as it stands when
                    // this runs, and each name must match a parameter in the report.
                    par.Add(new ReportParameter("RazaoSocial", PeriodoSelecionado.RazaoSocialEmpresa));
                    par.Add(new ReportParameter("cnpj", PeriodoSelecionado.CnpjEmpresa));
                    par.Add(new ReportParameter("MesAnoRef", PeriodoSelecionado.MesAnoReferenciaFormatada));
                    par.Add(new ReportParameter("EmpresaRevenda", EmpresaRevendaBll.getObj().mensagemProntaRelatorio));
                    this.rpvPlanilhaProdutoFinal.LocalReport.SetParameters(par);

                    this.rpvPlanilhaProdutoFinal.RefreshReport();
                    // The call blocks until the report window closes, and the return skips the
                    // no-entries message.
                    this.ShowDialog();
                    return;
                }

                Util.msnInformacao("Não existe lançamentos para esse produto no periodo " + PeriodoSelecionado.MesAnoReferenciaFormatada);
            }
            catch (Exception ex)
            {
                // Catches failures from the calculation, the listing, the parameters and the
                // dialog itself.
                Util.msnErro(ex.ToString());
            }
        }


    }
}

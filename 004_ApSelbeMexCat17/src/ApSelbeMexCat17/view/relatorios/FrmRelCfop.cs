/*
 * Shows the CFOP report. On load, it fetches every record the business layer returns for a null
 * filter, turns each into a report row and binds the list to the report viewer. If rows exist, it
 * sets the company header parameter and renders the report; otherwise it shows an information
 * message. Any failure ends in an error dialog instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ApSelbeMexCat17.view.relatorios {
    public partial class FrmRelCfop : Form {
        public FrmRelCfop() {
            InitializeComponent();
        }

        public void Visualizar() {
            List<ZalvoVio.model_relatorio.CfopRelatorio> lst = new List<ZalvoVio.model_relatorio.CfopRelatorio>();
            ZalvoVio.bll.CfopBll bll = new ZalvoVio.bll.CfopBll();
            try {
                // Clearing the viewer and binding source first keeps rows from a previous call
                // from showing if this runs again.
                rvRelCfop.Clear();
                CfopRelatorioBindingSource.Clear();
                try {
                    // The wait message is removed in the finally block, so it closes even when the
                    // fetch throws; the exception is rethrown to the outer handler.
                    ZalvoVio.entity.Util.msnAguardando(this, "Calculando Relatório Crédito de Icms Próprio dos produtos, do periodo: " + ZalvoVio.entity.PeriodoSelecionado.MesAnoReferenciaFormatada);
                    foreach (ZalvoVio.model.Cfop obj in bll.Get(null)) {
                        // The code number is joined to its complement padded to two digits, so
                        // 5102 with complement 1 becomes "5102-01".
                        lst.Add(new ZalvoVio.model_relatorio.CfopRelatorio {
                            id = obj.CfopId,
                            nrCfop = obj.NumeroCfop + "-" + obj.NumeroCfopComplemento.ToString("00"),
                            dsCfop = obj.Descricao
                        });
                    }
                } catch (Exception ex) { throw new Exception(ex.ToString()); } finally { ZalvoVio.entity.Util.destroiAguardando(); }
                CfopRelatorioBindingSource.DataSource = lst;
                // The header parameter is set and the report rendered only when there are rows.
                if (lst.Count > 0) {
                    List<Microsoft.Reporting.WinForms.ReportParameter> listaComParametros = new List<Microsoft.Reporting.WinForms.ReportParameter>();
                    listaComParametros.Add(new Microsoft.Reporting.WinForms.ReportParameter("EmpresaRevenda", ZalvoVio.bll.EmpresaRevendaBll.getObj().mensagemProntaRelatorio));
                    rvRelCfop.LocalReport.SetParameters(listaComParametros);
                    rvRelCfop.RefreshReport();
                } else {
                    ZalvoVio.entity.Util.msnInformacao("Não existe CFops Cadastrados !");
                }
            } catch (Exception ex) {
                ZalvoVio.entity.Util.msnErro(ex.ToString());
            }
        }

        private void FrmRelCfop_Load(object sender, EventArgs e) {
            Visualizar();
        }
    }
}

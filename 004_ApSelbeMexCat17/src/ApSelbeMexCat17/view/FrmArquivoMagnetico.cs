/*
 * Builds the magnetic file for the selected period and shows how many records of each register
 * type it holds. When the form is shown, it fills the period labels and the default file name and
 * styles the grid. Both buttons run the same generation routine and differ only in the flag passed
 * to the business layer. Generation runs on a background task. Afterwards the counts are read from
 * static members of the business classes, the grid is filled and the output folder is opened.
 */
using ZalvoVio.bll;
using ZalvoVio.dao.bll;
using ZalvoVio.entity;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ApSelbeMexCat17.view
{
    public partial class FrmArquivoMagnetico : Form
    {
        /// <summary>
        /// Created in the constructor before InitializeComponent and reused by every generation
        /// run.
        /// </summary>
        private GerarArquivoMagneticoBll gerarArquivoMagneticoBll;

        public FrmArquivoMagnetico()
        {
            this.gerarArquivoMagneticoBll = new GerarArquivoMagneticoBll();
            this.InitializeComponent();
        }

        /// <summary>
        /// Called from the Shown handler, so labels and grid are set up once the form is visible.
        /// </summary>
        private void configuraComponentes()
        {
            this.preencherTela();
            Util.configuracaoPadraoDataGridView(this.dgvInformacoes, DataGridViewAutoSizeColumnsMode.Fill);
        }

        private void preencherTela()
        {
            this.lblMes.Text = PeriodoSelecionado.Mes.ToString();
            this.lblAno.Text = PeriodoSelecionado.Ano.ToString();
            // Only the file name part is shown; on success the full path is rebuilt from the
            // application folder and a "Magnetico" subfolder.
            this.txtArquivo.Text = Path.GetFileName(GerarArquivoMagneticoBll.retornaNomeArqMagnetico());
        }

        /// <summary>
        /// Runs the heavy work off the UI thread; errors raised inside the try are shown as a
        /// message instead of reaching the button handler.
        /// </summary>
        private async void gerarArquivoMagnetico(bool calcularGerarArquivo)
        {
            string caminho = "";
            try
            {
                Util.msnAguardando(this, "Gerando arquivo Magnético, do periodo: " + PeriodoSelecionado.MesAnoReferenciaFormatada);

                await System.Threading.Tasks.Task.Run(() =>
                {
                    gerarArquivoMagneticoBll.montaArquivoMagentico(txtArquivo.Text, calcularGerarArquivo);
                });

                // These counts come from static state filled by the run just awaited, and the same
                // product list count is passed for both Registro 04 and Registro 05.
                this.painelQtdRegistros(CalculoProdutoBll.getListArquivoMagneticoReg02Saldo().Count, CalculoProdutoBll.getListArquivoMagneticoReg02().Count, GerarArquivoMagneticoBll.QuantidadeReg03MestreAnalitico, GerarArquivoMagneticoBll.QuantidadeReg03MovDiarioP, CalculoProdutoBll.getListProsdutoSaldoEMovimento().Count, CalculoProdutoBll.getListProsdutoSaldoEMovimento().Count);

                Util.destroiAguardando();
                caminho = System.IO.Path.Combine(Util.caminhoAplicacao, "Magnetico", this.txtArquivo.Text);

                Util.msnInformacao("Arquivo Magnético gerado com sucesso !\nem: " + caminho);
                // Opens the folder that contains the file, not the file itself.
                Process.Start(System.IO.Path.GetDirectoryName(caminho));
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.Message);
            }
            finally
            {
                // Also closes the waiting message when generation throws.
                Util.destroiAguardando();
            }
        }

        private void fechar()
        {
            this.Close();
        }

        public void painelQtdRegistros(int Reg02Saldo, int Reg02, int Reg03MA, int Reg03P, int Reg04, int Reg05)
        {
            try
            {
                this.dgvInformacoes.Rows.Clear();
                this.dgvInformacoes.AllowUserToAddRows = true;
                this.dgvInformacoes.ReadOnly = false;
                this.dgvInformacoes.Rows.Add((object)"Registro 01 ", (object)1);
                this.dgvInformacoes.Rows.Add((object)"Registro 02 Saldo", (object)Reg02Saldo);
                this.dgvInformacoes.Rows.Add((object)"Registro 02", (object)Reg02);
                // Registro 03 rows appear only when there is at least one mestre/analitico record;
                // Mestre and Analitico both show the same count.
                if (Reg03MA > 0)
                {
                    this.dgvInformacoes.Rows.Add((object)"Registro 03 Mestre", (object)Reg03MA);
                    this.dgvInformacoes.Rows.Add((object)"Registro 03 Analitico", (object)Reg03MA);
                    this.dgvInformacoes.Rows.Add((object)"Registro 03 Mov. Diário P", (object)Reg03P);
                }
                this.dgvInformacoes.Rows.Add((object)"Registro 04", (object)Reg04);
                this.dgvInformacoes.Rows.Add((object)"Registro 05", (object)Reg05);
                // The total leaves out the Registro 03 counts: with Reg02Saldo 3, Reg02 10, Reg04
                // 4 and Reg05 4 it shows 1+3+10+4+4+5 = 27.
                this.dgvInformacoes.Rows.Add((object)"Registro 06", (object)(1 + Reg02Saldo + Reg02 + Reg04 + Reg05 + 5));
                // Removes the blank new-row line so only the summary rows remain.
                this.dgvInformacoes.AllowUserToAddRows = false;
                this.dgvInformacoes.ClearSelection();
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
        }

        private void btnCalcular_Click(object sender, EventArgs e)
        {
            // Passes false; the other button passes true to montaArquivoMagentico.
            this.gerarArquivoMagnetico(false);
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.fechar();
        }

        private void FrmArquivoMagnetico_Shown(object sender, EventArgs e)
        {
            this.configuraComponentes();
        }

        private void btnCalcularGerarArquivo_Click(object sender, EventArgs e)
        {
            this.gerarArquivoMagnetico(true);
        }
    }
}

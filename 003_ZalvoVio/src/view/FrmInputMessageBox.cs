/*
 * A modal text prompt. btnConfirmar_Click checks the trimmed text against minimoDigitado, stores
 * it in retorno and closes with OK. Cancelar closes without storing anything, so getInputBox then
 * returns the initial empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoVio.view
{
    /// <summary>
    /// Asks a text of at least minimoDigitado characters; cancelling gives an empty text.
    /// </summary>
    public class FrmInputMessageBox : Form
    {
        private Label lblMensagem;
        private TextBox txtInput;
        private Button btnConfirmar;
        private Button btnCancelar;
        private int minimoDigitado;
        private string retorno = "";

        public FrmInputMessageBox(string message, string titulo, int minimoDigitado, string descricaoPrimeiroBotao)
        {
            InitializeComponent();
            this.minimoDigitado = minimoDigitado;
            this.Text = titulo;
            lblMensagem.Text = message;
            if (!string.IsNullOrEmpty(descricaoPrimeiroBotao))
                btnConfirmar.Text = descricaoPrimeiroBotao;
        }

        private void InitializeComponent()
        {
            this.lblMensagem = new Label();
            this.txtInput = new TextBox();
            this.btnConfirmar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblMensagem.Location = new Point(12, 9);
            this.lblMensagem.Size = new Size(400, 20);
            this.txtInput.Location = new Point(12, 34);
            this.txtInput.Size = new Size(400, 20);
            this.btnConfirmar.Location = new Point(256, 64);
            this.btnConfirmar.Size = new Size(75, 25);
            this.btnConfirmar.Text = "OK";
            this.btnConfirmar.Click += new EventHandler(this.btnConfirmar_Click);
            this.btnCancelar.Location = new Point(337, 64);
            this.btnCancelar.Size = new Size(75, 25);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnConfirmar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(424, 100);
            this.Controls.AddRange(new Control[] { lblMensagem, txtInput, btnConfirmar, btnCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Length is counted after Trim: with minimoDigitado 5, the text "  abc  " counts 3 and
            // is refused, and the dialog stays open.
            if (txtInput.Text.Trim().Length < minimoDigitado)
            {
                MessageBox.Show(string.Format("Informe ao menos {0} caracteres.", minimoDigitado), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtInput.Focus();
                return;
            }
            retorno = txtInput.Text.Trim();
            // Setting DialogResult closes the modal dialog. btnConfirmar has no DialogResult of
            // its own, so the check above can keep the dialog open.
            DialogResult = DialogResult.OK;
        }

        public string getInputBox()
        {
            return retorno;
        }
    }
}

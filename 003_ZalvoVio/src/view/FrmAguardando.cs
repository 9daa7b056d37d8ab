/*
 * Shows a fixed-size dialog with no control box and one centred bold message. The hiding Visible
 * setter and Close both hand their work to executa, which runs it on the form's own thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoVio.view
{
    /// <summary>
    /// Wait box of Util.msnAguardando/destroiAguardando. It may be hidden and closed from a worker
    /// thread, and more than once: those calls run on the thread that owns it, and a closed box
    /// ignores them.
    /// </summary>
    public class FrmAguardando : Form
    {
        private Label lblMensagem;

        public FrmAguardando(string mensagem)
        {
            InitializeComponent();
            lblMensagem.Text = string.IsNullOrEmpty(mensagem) ? "Aguarde..." : mensagem;
        }

        private void InitializeComponent()
        {
            this.lblMensagem = new Label();
            this.SuspendLayout();
            this.lblMensagem.Dock = DockStyle.Fill;
            this.lblMensagem.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblMensagem.TextAlign = ContentAlignment.MiddleCenter;
            this.ClientSize = new Size(360, 90);
            this.Controls.Add(this.lblMensagem);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Aguarde";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These members are declared new, not override, so they act only when called through an
        /// FrmAguardando reference; a call through a Form variable reaches the base member
        /// directly.
        /// </summary>
        public new bool Visible
        {
            get { return base.Visible; }
            set { executa(() => base.Visible = value); }
        }

        public new void Close()
        {
            executa(() => base.Close());
        }

        private void executa(Action acao)
        {
            if (IsDisposed || Disposing)
                return;
            // The form can be disposed after the check above and before Invoke runs; the
            // ObjectDisposedException from that case is dropped.
            try
            {
                if (InvokeRequired)
                    Invoke(acao);
                else
                    acao();
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}

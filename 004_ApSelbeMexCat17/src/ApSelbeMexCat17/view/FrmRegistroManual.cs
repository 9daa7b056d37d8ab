/*
 * A manual registration form for a licence key. It loads the current company and the stored
 * registration into the fields. Verificar checks a typed key against the company's series, client
 * id, name and CNPJ. salvar stores the key only when that check passes, then saves the series
 * values and reloads the screen.
 */
using ClProtecaoZenroren;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalvoVio.bll;
using ApSelbeMexCat17.Classes;
using ZalvoVio.entity;
using ZalvoVio.model;
using ZalvoVio.enumerators;
using QualeNiaPrimeComponentes.componentes;

namespace ApSelbeMexCat17.view
{
    public class FrmRegistroManual : Form
    {
        private EmpresaBll empresaBll;
        private RegistroBll registroBll;
        private IContainer components = null;
        private GroupBox groupBox2;
        private TextBox txtNmCliente;
        private Label label3;
        private Label label2;
        private SpTextBoxNumeric txtZenrorenId;
        private GroupBox groupBox1;
        private Label label4;
        private TextBox txtChave;
        private PictureBox pictureBox1;
        private Label lblVencimento;
        private Label label1;
        private SpMaskedTextBoxCnpj txtCnpj;
        private SpTextBoxNumeric txtClienteId;
        private Panel panel2;
        private Label lblQtdRegistros;
        private Button btnFechar;
        private Button btnSalvar;
        private Panel pnlTopo;
        private Label lblTituloForm;
        private Button btnVerificar;
        private Empresa empresa = new Empresa();

        public FrmRegistroManual()
        {
            empresaBll = new EmpresaBll();
            registroBll = new RegistroBll();
            InitializeComponent();
            // The business objects are created before InitializeComponent, and preecheTela runs
            // after it, because preecheTela reads through the business objects and writes into the
            // controls.
            new MoveTela(lblTituloForm, this);            
            preecheTela();
            // Under Mono the CNPJ box drops its text when it sets its mask on creation.
            Shown += (sender, e) => txtCnpj.Text = empresa.Cnpj;
        }

        public void preecheTela()
        {
            // The company comes from PeriodoSelecionado.EmpresaId, and its fields are kept in
            // empresa for salvar and the Shown handler.
            empresa = empresaBll.GetById(PeriodoSelecionado.EmpresaId);

            txtZenrorenId.Text = empresa.ZenrorenId.ToString();
            txtClienteId.Text = empresa.ClienteId.ToString();
            txtNmCliente.Text = empresa.RazaoSocial;
            txtCnpj.Text = empresa.Cnpj;

            Registro reg = registroBll.getObjeto();
            // When Demo is Sim, the label keeps its designer text "Registro".
            if (reg.Demo != EnumSimNao.Sim)
            {
                lblVencimento.Text = reg.ChaveDescriptografada.Equals("DEMO") ? "Versão Demostração" : "Vencimento: " + reg.DataVencimentoFinal.ToShortDateString();
            }

            txtChave.Text = registroBll.getObjeto().ChaveCriptografada;
        }

        public void salvar()
        {
            try
            {
                if (!Verificar())
                {
                    MessageBox.Show("Registro Inválido");
                    return;
                }

                // The key is saved as typed, into ChaveDescriptografada of a new Registro.
                Registro item = new Registro();
                item.ChaveDescriptografada = txtChave.Text;

                registroBll.salvar(item);
                // The series values are written only after the key is saved; any exception in this
                // block is shown through Util.msnErro.
                empresaBll.definirSerie(empresa.EmpresaId, txtZenrorenId.Value, txtClienteId.Value);

                // The screen is reloaded so the label and key box show the stored state.
                preecheTela();
                Util.msnInformacaoSalvoRegistro();
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.Message);
            }
        }

        public bool Verificar()
        {
            string chaveDes;
         
            chaveDes = Protecao.decriptaZenroren(txtChave.Text);

            // The check passes when geraID equals the number in the decrypted key from its ninth
            // character on. For example, series 5, client 12 and name ACME are joined as
            // "512ACME", and a decrypted key "ABCDEFGH1234" is compared with 1234.
            if (Protecao.geraID(txtZenrorenId.Text + txtClienteId.Text + txtNmCliente.Text, txtCnpj.Text) == Int32.Parse(chaveDes.Substring(8)))
                return true;

            return false;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            salvar();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnVerificar_Click(object sender, EventArgs e)
        {
            if(Verificar())
                MessageBox.Show("Registro OK");
            else
                MessageBox.Show("Registro Inválido");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.txtClienteId = new SpTextBoxNumeric();
            this.txtCnpj = new SpMaskedTextBoxCnpj();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.txtZenrorenId = new SpTextBoxNumeric();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtNmCliente = new TextBox();
            this.groupBox1 = new GroupBox();
            this.btnVerificar = new Button();
            this.lblVencimento = new Label();
            this.label4 = new Label();
            this.txtChave = new TextBox();
            this.panel2 = new Panel();
            this.lblQtdRegistros = new Label();
            this.btnFechar = new Button();
            this.btnSalvar = new Button();
            this.pnlTopo = new Panel();
            this.lblTituloForm = new Label();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtClienteId);
            this.groupBox2.Controls.Add(this.txtCnpj);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.txtZenrorenId);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtNmCliente);
            this.groupBox2.Font = new Font("Verdana", 10F);
            this.groupBox2.ForeColor = SystemColors.HotTrack;
            this.groupBox2.Location = new Point(13, 43);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(418, 143);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Dados do Cliente ";
            // 
            // txtClienteId
            // 
            this.txtClienteId.Location = new Point(276, 101);
            this.txtClienteId.Name = "txtClienteId";
            this.txtClienteId.Size = new Size(66, 24);
            this.txtClienteId.TabIndex = 8;
            this.txtClienteId.Value = 0;
            // 
            // txtCnpj
            // 
            this.txtCnpj.Enabled = false;
            this.txtCnpj.Location = new Point(9, 98);
            this.txtCnpj.Mask = "00,000,000/0000-99";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.PromptChar = ' ';
            this.txtCnpj.Size = new Size(205, 24);
            this.txtCnpj.TabIndex = 7;
            this.txtCnpj.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(6, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "CNPJ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ApSelbeMexCat17.Properties.Resources.cadeado2;
            this.pictureBox1.Location = new Point(363, 81);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(37, 41);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // txtZenrorenId
            // 
            this.txtZenrorenId.Location = new Point(220, 101);
            this.txtZenrorenId.Name = "txtZenrorenId";
            this.txtZenrorenId.Size = new Size(50, 24);
            this.txtZenrorenId.TabIndex = 3;
            this.txtZenrorenId.Value = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.Location = new Point(217, 81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(125, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Número da Série";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Location = new Point(6, 26);
            this.label3.Name = "label3";
            this.label3.Size = new Size(123, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Nome do Cliente";
            // 
            // txtNmCliente
            // 
            this.txtNmCliente.Location = new Point(6, 47);
            this.txtNmCliente.Name = "txtNmCliente";
            this.txtNmCliente.ReadOnly = true;
            this.txtNmCliente.Size = new Size(394, 24);
            this.txtNmCliente.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnVerificar);
            this.groupBox1.Controls.Add(this.lblVencimento);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtChave);
            this.groupBox1.Font = new Font("Verdana", 10F);
            this.groupBox1.ForeColor = SystemColors.HotTrack;
            this.groupBox1.Location = new Point(13, 192);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(418, 105);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Dados do Registro ";
            // 
            // btnVerificar
            // 
            this.btnVerificar.AutoSize = true;
            this.btnVerificar.BackColor = SystemColors.GrayText;
            this.btnVerificar.FlatStyle = FlatStyle.Flat;
            this.btnVerificar.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnVerificar.ForeColor = SystemColors.Window;
            this.btnVerificar.Location = new Point(147, 47);
            this.btnVerificar.Name = "btnVerificar";
            this.btnVerificar.Size = new Size(72, 30);
            this.btnVerificar.TabIndex = 85;
            this.btnVerificar.Text = "Verificar";
            this.btnVerificar.UseVisualStyleBackColor = false;
            this.btnVerificar.Click += new EventHandler(this.btnVerificar_Click);
            // 
            // lblVencimento
            // 
            this.lblVencimento.AutoSize = true;
            this.lblVencimento.ForeColor = SystemColors.ControlText;
            this.lblVencimento.Location = new Point(6, 78);
            this.lblVencimento.Name = "lblVencimento";
            this.lblVencimento.Size = new Size(67, 17);
            this.lblVencimento.TabIndex = 2;
            this.lblVencimento.Text = "Registro";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(6, 31);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "Registro";
            // 
            // txtChave
            // 
            this.txtChave.Location = new Point(6, 51);
            this.txtChave.Name = "txtChave";
            this.txtChave.Size = new Size(135, 24);
            this.txtChave.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Gainsboro;
            this.panel2.Controls.Add(this.lblQtdRegistros);
            this.panel2.Controls.Add(this.btnFechar);
            this.panel2.Controls.Add(this.btnSalvar);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 308);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(443, 57);
            this.panel2.TabIndex = 84;
            // 
            // lblQtdRegistros
            // 
            this.lblQtdRegistros.AutoSize = true;
            this.lblQtdRegistros.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblQtdRegistros.ForeColor = Color.DimGray;
            this.lblQtdRegistros.Location = new Point(9, 3);
            this.lblQtdRegistros.Name = "lblQtdRegistros";
            this.lblQtdRegistros.Size = new Size(0, 19);
            this.lblQtdRegistros.TabIndex = 11;
            // 
            // btnFechar
            // 
            this.btnFechar.AutoSize = true;
            this.btnFechar.BackColor = Color.Firebrick;
            this.btnFechar.FlatStyle = FlatStyle.Flat;
            this.btnFechar.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.ForeColor = SystemColors.Window;
            this.btnFechar.Location = new Point(311, 10);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new Size(120, 35);
            this.btnFechar.TabIndex = 1;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new EventHandler(this.btnFechar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.AutoSize = true;
            this.btnSalvar.BackColor = Color.ForestGreen;
            this.btnSalvar.FlatStyle = FlatStyle.Flat;
            this.btnSalvar.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.ForeColor = SystemColors.Window;
            this.btnSalvar.Location = new Point(185, 10);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new Size(120, 35);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = DockStyle.Top;
            this.pnlTopo.Location = new Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new Size(443, 37);
            this.pnlTopo.TabIndex = 83;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = DockStyle.Fill;
            this.lblTituloForm.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = SystemColors.Window;
            this.lblTituloForm.Location = new Point(0, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new Size(443, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.Text = " Registro Manual";
            this.lblTituloForm.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FrmRegistroManual
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(443, 365);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegistroManual";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlTopo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

using System.Windows.Forms;

namespace ApSelbeMexCat17.view
{
    partial class FrmUsuario
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {            
            this.tabTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabCodigo = new System.Windows.Forms.TabPage();
            this.txtIdPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label1 = new System.Windows.Forms.Label();
            this.tabNmUsuario = new System.Windows.Forms.TabPage();
            this.txtNmUsuarioPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNmUsuario = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLogin = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSenha = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbInativo = new QualeNiaPrimeComponentes.componentes.SpRadioButton();
            this.rdbAtivo = new QualeNiaPrimeComponentes.componentes.SpRadioButton();
            this.txtSenhaComparacao = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvPesquisa = new System.Windows.Forms.DataGridView();
            this.id_usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nm_usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stUsuaruioDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabCadastro.SuspendLayout();
            this.pnlCadastro.SuspendLayout();
            this.gpbSeparador.SuspendLayout();
            this.tabPesquisa.SuspendLayout();
            this.pnlRodaPe.SuspendLayout();
            this.pnlPesquisa.SuspendLayout();
            this.gpbPeriodos.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.bcPesquisa.SuspendLayout();
            this.tabGenerico.SuspendLayout();
            this.tabTodos.SuspendLayout();
            this.tabCodigo.SuspendLayout();
            this.tabNmUsuario.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCadastro
            // 
            this.tabCadastro.Size = new System.Drawing.Size(607, 324);
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Size = new System.Drawing.Size(601, 318);
            // 
            // gpbSeparador
            // 
            this.gpbSeparador.Controls.Add(this.label7);
            this.gpbSeparador.Controls.Add(this.txtSenhaComparacao);
            this.gpbSeparador.Controls.Add(this.groupBox4);
            this.gpbSeparador.Controls.Add(this.label6);
            this.gpbSeparador.Controls.Add(this.txtSenha);
            this.gpbSeparador.Controls.Add(this.txtLogin);
            this.gpbSeparador.Controls.Add(this.label5);
            this.gpbSeparador.Controls.Add(this.txtNmUsuario);
            this.gpbSeparador.Controls.Add(this.label4);
            this.gpbSeparador.Controls.Add(this.txtId);
            this.gpbSeparador.Controls.Add(this.label3);
            this.gpbSeparador.Location = new System.Drawing.Point(26, 20);
            this.gpbSeparador.Size = new System.Drawing.Size(411, 173);
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.Controls.Add(this.dgvPesquisa);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlPesquisa, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlRodaPe, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.dgvPesquisa, 0);
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Location = new System.Drawing.Point(564, 80);
            this.gpbPeriodos.Size = new System.Drawing.Size(13, 10);
            this.gpbPeriodos.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Código",
            "Nome"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabCodigo);
            this.bcPesquisa.Controls.Add(this.tabNmUsuario);
            this.bcPesquisa.Location = new System.Drawing.Point(187, 7);
            this.bcPesquisa.Size = new System.Drawing.Size(357, 94);
            // 
            // tabTodos
            // 
            this.tabTodos.Controls.Add(this.lblTodosRegistros);
            this.tabTodos.Location = new System.Drawing.Point(4, 22);
            this.tabTodos.Name = "tabTodos";
            this.tabTodos.Padding = new System.Windows.Forms.Padding(3);
            this.tabTodos.Size = new System.Drawing.Size(349, 68);
            this.tabTodos.TabIndex = 0;
            this.tabTodos.Text = "Todos";
            this.tabTodos.UseVisualStyleBackColor = true;
            // 
            // lblTodosRegistros
            // 
            this.lblTodosRegistros.AutoSize = true;
            this.lblTodosRegistros.Location = new System.Drawing.Point(6, 28);
            this.lblTodosRegistros.Name = "lblTodosRegistros";
            this.lblTodosRegistros.Size = new System.Drawing.Size(37, 13);
            this.lblTodosRegistros.TabIndex = 5;
            this.lblTodosRegistros.Text = "Todos";
            // 
            // tabCodigo
            // 
            this.tabCodigo.Controls.Add(this.txtIdPesquisa);
            this.tabCodigo.Controls.Add(this.label1);
            this.tabCodigo.Location = new System.Drawing.Point(4, 22);
            this.tabCodigo.Name = "tabCodigo";
            this.tabCodigo.Padding = new System.Windows.Forms.Padding(3);
            this.tabCodigo.Size = new System.Drawing.Size(349, 68);
            this.tabCodigo.TabIndex = 1;
            this.tabCodigo.Text = "Código";
            this.tabCodigo.UseVisualStyleBackColor = true;
            // 
            // txtIdPesquisa
            // 
            this.txtIdPesquisa.BackColor = System.Drawing.Color.White;
            this.txtIdPesquisa.Location = new System.Drawing.Point(52, 25);
            this.txtIdPesquisa.Name = "txtIdPesquisa";
            this.txtIdPesquisa.Size = new System.Drawing.Size(100, 20);
            this.txtIdPesquisa.TabIndex = 7;
            this.txtIdPesquisa.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Código";
            // 
            // tabNmUsuario
            // 
            this.tabNmUsuario.Controls.Add(this.txtNmUsuarioPesquisa);
            this.tabNmUsuario.Controls.Add(this.label2);
            this.tabNmUsuario.Location = new System.Drawing.Point(4, 22);
            this.tabNmUsuario.Name = "tabNmUsuario";
            this.tabNmUsuario.Padding = new System.Windows.Forms.Padding(3);
            this.tabNmUsuario.Size = new System.Drawing.Size(349, 68);
            this.tabNmUsuario.TabIndex = 2;
            this.tabNmUsuario.Text = "Nome";
            this.tabNmUsuario.UseVisualStyleBackColor = true;
            // 
            // txtNmUsuarioPesquisa
            // 
            this.txtNmUsuarioPesquisa.BackColor = System.Drawing.Color.White;
            this.txtNmUsuarioPesquisa.Location = new System.Drawing.Point(47, 25);
            this.txtNmUsuarioPesquisa.Name = "txtNmUsuarioPesquisa";
            this.txtNmUsuarioPesquisa.Size = new System.Drawing.Size(277, 20);
            this.txtNmUsuarioPesquisa.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Nome";
            // 
            // txtId
            // 
            this.txtId.AccessibleName = "id";
            this.txtId.BackColor = System.Drawing.Color.White;
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(14, 33);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 0;
            this.txtId.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Código";
            // 
            // txtNmUsuario
            // 
            this.txtNmUsuario.AccessibleName = "nm_usuario";
            this.txtNmUsuario.BackColor = System.Drawing.Color.White;
            this.txtNmUsuario.Location = new System.Drawing.Point(120, 33);
            this.txtNmUsuario.Name = "txtNmUsuario";
            this.txtNmUsuario.Size = new System.Drawing.Size(277, 20);
            this.txtNmUsuario.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(117, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Nome";
            // 
            // txtLogin
            // 
            this.txtLogin.AccessibleName = "login";
            this.txtLogin.BackColor = System.Drawing.Color.White;
            this.txtLogin.Location = new System.Drawing.Point(14, 81);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(127, 20);
            this.txtLogin.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Login";
            // 
            // txtSenha
            // 
            this.txtSenha.AccessibleName = "senha";
            this.txtSenha.BackColor = System.Drawing.Color.White;
            this.txtSenha.Location = new System.Drawing.Point(147, 81);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(122, 20);
            this.txtSenha.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(144, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Senha";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdbInativo);
            this.groupBox4.Controls.Add(this.rdbAtivo);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox4.Location = new System.Drawing.Point(316, 107);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(81, 58);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " Status ";
            // 
            // rdbInativo
            // 
            this.rdbInativo.AutoSize = true;
            this.rdbInativo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbInativo.Location = new System.Drawing.Point(9, 35);
            this.rdbInativo.Name = "rdbInativo";
            this.rdbInativo.Size = new System.Drawing.Size(57, 17);
            this.rdbInativo.TabIndex = 1;
            this.rdbInativo.Text = "Inativo";
            this.rdbInativo.UseVisualStyleBackColor = true;
            // 
            // rdbAtivo
            // 
            this.rdbAtivo.AutoSize = true;
            this.rdbAtivo.Checked = true;
            this.rdbAtivo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbAtivo.Location = new System.Drawing.Point(9, 16);
            this.rdbAtivo.Name = "rdbAtivo";
            this.rdbAtivo.Size = new System.Drawing.Size(49, 17);
            this.rdbAtivo.TabIndex = 0;
            this.rdbAtivo.TabStop = true;
            this.rdbAtivo.Text = "Ativo";
            this.rdbAtivo.UseVisualStyleBackColor = true;
            // 
            // txtSenhaComparacao
            // 
            this.txtSenhaComparacao.BackColor = System.Drawing.Color.White;
            this.txtSenhaComparacao.Location = new System.Drawing.Point(275, 81);
            this.txtSenhaComparacao.Name = "txtSenhaComparacao";
            this.txtSenhaComparacao.PasswordChar = '*';
            this.txtSenhaComparacao.Size = new System.Drawing.Size(122, 20);
            this.txtSenhaComparacao.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(272, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Repetir a senha";
            // 
            // dgvPesquisa
            // 
            this.dgvPesquisa.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_usuario,
            this.nm_usuario,
            this.stUsuaruioDesc});
            this.dgvPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPesquisa.Location = new System.Drawing.Point(3, 109);
            this.dgvPesquisa.Name = "dgvPesquisa";
            this.dgvPesquisa.RowHeadersVisible = false;
            this.dgvPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPesquisa.Size = new System.Drawing.Size(601, 188);
            this.dgvPesquisa.TabIndex = 6;
            this.dgvPesquisa.SelectionChanged += new System.EventHandler(this.dgvPesquisa_SelectionChanged);
            this.dgvPesquisa.DoubleClick += new System.EventHandler(this.dgvPesquisa_DoubleClick);
            // 
            // id_usuario
            // 
            this.id_usuario.HeaderText = "CÓDIGO";
            this.id_usuario.Name = "id_usuario";
            this.id_usuario.ReadOnly = true;
            // 
            // nm_usuario
            // 
            this.nm_usuario.FillWeight = 300F;
            this.nm_usuario.HeaderText = "NOME";
            this.nm_usuario.Name = "nm_usuario";
            this.nm_usuario.ReadOnly = true;
            // 
            // stUsuaruioDesc
            // 
            this.stUsuaruioDesc.FillWeight = 80F;
            this.stUsuaruioDesc.HeaderText = "STATUS";
            this.stUsuaruioDesc.Name = "stUsuaruioDesc";
            this.stUsuaruioDesc.ReadOnly = true;
            // 
            // FrmUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(615, 470);
            this.Name = "FrmUsuario";
            this.tabCadastro.ResumeLayout(false);
            this.pnlCadastro.ResumeLayout(false);
            this.gpbSeparador.ResumeLayout(false);
            this.gpbSeparador.PerformLayout();
            this.tabPesquisa.ResumeLayout(false);
            this.tabPesquisa.PerformLayout();
            this.pnlRodaPe.ResumeLayout(false);
            this.pnlRodaPe.PerformLayout();
            this.pnlPesquisa.ResumeLayout(false);
            this.gpbPeriodos.ResumeLayout(false);
            this.gpbPeriodos.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.bcPesquisa.ResumeLayout(false);
            this.tabGenerico.ResumeLayout(false);
            this.tabTodos.ResumeLayout(false);
            this.tabTodos.PerformLayout();
            this.tabCodigo.ResumeLayout(false);
            this.tabCodigo.PerformLayout();
            this.tabNmUsuario.ResumeLayout(false);
            this.tabNmUsuario.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private TabPage tabTodos;
        private TabPage tabCodigo;
        private TabPage tabNmUsuario;
        private Label lblTodosRegistros;
        private Label label1;
        private Label label2;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtIdPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtNmUsuarioPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtId;
        private Label label3;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtNmUsuario;
        private Label label4;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtSenha;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtLogin;
        private Label label5;
        private Label label6;
        private GroupBox groupBox4;
        private QualeNiaPrimeComponentes.componentes.SpRadioButton rdbInativo;
        private QualeNiaPrimeComponentes.componentes.SpRadioButton rdbAtivo;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtSenhaComparacao;
        private Label label7;
        private DataGridView dgvPesquisa;
        private DataGridViewTextBoxColumn id_usuario;
        private DataGridViewTextBoxColumn nm_usuario;
        private DataGridViewTextBoxColumn stUsuaruioDesc;
    }
}

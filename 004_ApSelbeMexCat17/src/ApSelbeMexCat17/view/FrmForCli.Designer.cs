namespace ApSelbeMexCat17.view
{
    partial class FrmForCli
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmForCli));
            this.dgvPesquisa = new System.Windows.Forms.DataGridView();
            this.id_for_cli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cd_for_cli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.razao_social = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnpj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabCodigo = new System.Windows.Forms.TabPage();
            this.txtCdForCliPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabRazaoSocial = new System.Windows.Forms.TabPage();
            this.txtRazaoSocialPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabCnpj = new System.Windows.Forms.TabPage();
            this.txtCnpjPEsquisa = new QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCnpj();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCdForCli = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRazaoSocial = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCnpj = new QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCnpj();
            this.label6 = new System.Windows.Forms.Label();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbMunicipio = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbUf = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCep = new QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCep();
            this.txtBairro = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtComplemento = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNrLogradouro = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtLogradouro = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnReceita = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCelular = new QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCelular();
            this.label13 = new System.Windows.Forms.Label();
            this.txtRamal = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtFax = new QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxTelefone();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTelefone = new QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxTelefone();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtEmail = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtInscEstadual = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbJuridica = new QualeNiaPrimeComponentes.componentes.SpRadioButton();
            this.rdbFisica = new QualeNiaPrimeComponentes.componentes.SpRadioButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).BeginInit();
            this.tabTodos.SuspendLayout();
            this.tabCodigo.SuspendLayout();
            this.tabRazaoSocial.SuspendLayout();
            this.tabCnpj.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCadastro
            // 
            this.tabCadastro.Size = new System.Drawing.Size(607, 346);
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Controls.Add(this.txtId);
            this.pnlCadastro.Size = new System.Drawing.Size(601, 340);
            this.pnlCadastro.Controls.SetChildIndex(this.txtId, 0);
            this.pnlCadastro.Controls.SetChildIndex(this.gpbSeparador, 0);
            // 
            // gpbSeparador
            // 
            this.gpbSeparador.Controls.Add(this.groupBox4);
            this.gpbSeparador.Controls.Add(this.txtInscEstadual);
            this.gpbSeparador.Controls.Add(this.label15);
            this.gpbSeparador.Controls.Add(this.txtEmail);
            this.gpbSeparador.Controls.Add(this.btnReceita);
            this.gpbSeparador.Controls.Add(this.label19);
            this.gpbSeparador.Controls.Add(this.groupBox3);
            this.gpbSeparador.Controls.Add(this.groupBox2);
            this.gpbSeparador.Controls.Add(this.txtCnpj);
            this.gpbSeparador.Controls.Add(this.label6);
            this.gpbSeparador.Controls.Add(this.txtRazaoSocial);
            this.gpbSeparador.Controls.Add(this.label5);
            this.gpbSeparador.Controls.Add(this.txtCdForCli);
            this.gpbSeparador.Controls.Add(this.label4);
            this.gpbSeparador.Location = new System.Drawing.Point(4, 6);
            this.gpbSeparador.Size = new System.Drawing.Size(554, 328);
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.Controls.Add(this.dgvPesquisa);
            this.tabPesquisa.Size = new System.Drawing.Size(606, 327);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlRodaPe, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlPesquisa, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.dgvPesquisa, 0);
            // 
            // pnlRodaPe
            // 
            this.pnlRodaPe.Location = new System.Drawing.Point(3, 300);
            this.pnlRodaPe.Size = new System.Drawing.Size(600, 24);
            // 
            // pnlPesquisa
            // 
            this.pnlPesquisa.Size = new System.Drawing.Size(600, 106);
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Location = new System.Drawing.Point(562, 79);
            this.gpbPeriodos.Size = new System.Drawing.Size(10, 13);
            this.gpbPeriodos.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Código",
            "Razão Social / Nome",
            "Cnpj"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabCodigo);
            this.bcPesquisa.Controls.Add(this.tabRazaoSocial);
            this.bcPesquisa.Controls.Add(this.tabCnpj);
            this.bcPesquisa.Location = new System.Drawing.Point(183, 7);
            this.bcPesquisa.Size = new System.Drawing.Size(361, 94);
            // 
            // tabGenerico
            // 
            this.tabGenerico.Location = new System.Drawing.Point(0, 117);
            this.tabGenerico.Size = new System.Drawing.Size(614, 353);
            // 
            // btnFechar
            // 
            this.btnFechar.TabIndex = 5;
            // 
            // btnExcluir
            // 
            this.btnExcluir.TabIndex = 4;
            // 
            // btnCancelar
            // 
            this.btnCancelar.TabIndex = 3;
            // 
            // btnSalvar
            // 
            this.btnSalvar.TabIndex = 2;
            // 
            // btnAlterar
            // 
            this.btnAlterar.TabIndex = 1;
            // 
            // btnIncluir
            // 
            this.btnIncluir.TabIndex = 0;
            // 
            // pnlMenuGenerico
            // 
            this.pnlMenuGenerico.AutoSize = true;
            this.pnlMenuGenerico.Size = new System.Drawing.Size(614, 80);
            this.pnlMenuGenerico.TabIndex = 0;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Size = new System.Drawing.Size(614, 37);
            // 
            // dgvPesquisa
            // 
            this.dgvPesquisa.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_for_cli,
            this.cd_for_cli,
            this.razao_social,
            this.cnpj});
            this.dgvPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPesquisa.Location = new System.Drawing.Point(3, 109);
            this.dgvPesquisa.Name = "dgvPesquisa";
            this.dgvPesquisa.RowHeadersVisible = false;
            this.dgvPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPesquisa.Size = new System.Drawing.Size(600, 191);
            this.dgvPesquisa.TabIndex = 2;
            this.dgvPesquisa.SelectionChanged += new System.EventHandler(this.dgvPesquisa_SelectionChanged);
            this.dgvPesquisa.DoubleClick += new System.EventHandler(this.dgvPesquisa_DoubleClick);
            // 
            // id_for_cli
            // 
            this.id_for_cli.HeaderText = "if_for_cli";
            this.id_for_cli.Name = "id_for_cli";
            this.id_for_cli.ReadOnly = true;
            this.id_for_cli.Visible = false;
            // 
            // cd_for_cli
            // 
            this.cd_for_cli.FillWeight = 120F;
            this.cd_for_cli.HeaderText = "CÓDIGO";
            this.cd_for_cli.Name = "cd_for_cli";
            this.cd_for_cli.ReadOnly = true;
            // 
            // razao_social
            // 
            this.razao_social.FillWeight = 320F;
            this.razao_social.HeaderText = "RAZÃO SOCIAL / NOME";
            this.razao_social.Name = "razao_social";
            this.razao_social.ReadOnly = true;
            // 
            // cnpj
            // 
            this.cnpj.FillWeight = 130F;
            this.cnpj.HeaderText = "CNPJ";
            this.cnpj.Name = "cnpj";
            this.cnpj.ReadOnly = true;
            // 
            // tabTodos
            // 
            this.tabTodos.Controls.Add(this.lblTodosRegistros);
            this.tabTodos.Location = new System.Drawing.Point(4, 22);
            this.tabTodos.Name = "tabTodos";
            this.tabTodos.Padding = new System.Windows.Forms.Padding(3);
            this.tabTodos.Size = new System.Drawing.Size(353, 68);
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
            this.lblTodosRegistros.TabIndex = 6;
            this.lblTodosRegistros.Text = "Todos";
            // 
            // tabCodigo
            // 
            this.tabCodigo.Controls.Add(this.txtCdForCliPesquisa);
            this.tabCodigo.Controls.Add(this.label1);
            this.tabCodigo.Location = new System.Drawing.Point(4, 22);
            this.tabCodigo.Name = "tabCodigo";
            this.tabCodigo.Padding = new System.Windows.Forms.Padding(3);
            this.tabCodigo.Size = new System.Drawing.Size(353, 68);
            this.tabCodigo.TabIndex = 1;
            this.tabCodigo.Text = "Código";
            this.tabCodigo.UseVisualStyleBackColor = true;
            // 
            // txtCdForCliPesquisa
            // 
            this.txtCdForCliPesquisa.BackColor = System.Drawing.Color.White;
            this.txtCdForCliPesquisa.Location = new System.Drawing.Point(52, 25);
            this.txtCdForCliPesquisa.MaxLength = 14;
            this.txtCdForCliPesquisa.Name = "txtCdForCliPesquisa";
            this.txtCdForCliPesquisa.Size = new System.Drawing.Size(97, 20);
            this.txtCdForCliPesquisa.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Código";
            // 
            // tabRazaoSocial
            // 
            this.tabRazaoSocial.Controls.Add(this.txtRazaoSocialPesquisa);
            this.tabRazaoSocial.Controls.Add(this.label2);
            this.tabRazaoSocial.Location = new System.Drawing.Point(4, 22);
            this.tabRazaoSocial.Name = "tabRazaoSocial";
            this.tabRazaoSocial.Padding = new System.Windows.Forms.Padding(3);
            this.tabRazaoSocial.Size = new System.Drawing.Size(353, 68);
            this.tabRazaoSocial.TabIndex = 2;
            this.tabRazaoSocial.Text = "Razão Social / Nome";
            this.tabRazaoSocial.UseVisualStyleBackColor = true;
            // 
            // txtRazaoSocialPesquisa
            // 
            this.txtRazaoSocialPesquisa.BackColor = System.Drawing.Color.White;
            this.txtRazaoSocialPesquisa.Location = new System.Drawing.Point(121, 25);
            this.txtRazaoSocialPesquisa.MaxLength = 50;
            this.txtRazaoSocialPesquisa.Name = "txtRazaoSocialPesquisa";
            this.txtRazaoSocialPesquisa.Size = new System.Drawing.Size(226, 20);
            this.txtRazaoSocialPesquisa.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Razão Social / Nome";
            // 
            // tabCnpj
            // 
            this.tabCnpj.Controls.Add(this.txtCnpjPEsquisa);
            this.tabCnpj.Controls.Add(this.label3);
            this.tabCnpj.Location = new System.Drawing.Point(4, 22);
            this.tabCnpj.Name = "tabCnpj";
            this.tabCnpj.Padding = new System.Windows.Forms.Padding(3);
            this.tabCnpj.Size = new System.Drawing.Size(353, 68);
            this.tabCnpj.TabIndex = 3;
            this.tabCnpj.Text = "Cnpj";
            this.tabCnpj.UseVisualStyleBackColor = true;
            // 
            // txtCnpjPEsquisa
            // 
            this.txtCnpjPEsquisa.BackColor = System.Drawing.Color.White;
            this.txtCnpjPEsquisa.Location = new System.Drawing.Point(40, 25);
            this.txtCnpjPEsquisa.Mask = "00.000.000/0000-99";
            this.txtCnpjPEsquisa.Name = "txtCnpjPEsquisa";
            this.txtCnpjPEsquisa.PromptChar = ' ';
            this.txtCnpjPEsquisa.Size = new System.Drawing.Size(107, 20);
            this.txtCnpjPEsquisa.TabIndex = 8;
            this.txtCnpjPEsquisa.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Cnpj";
            // 
            // txtCdForCli
            // 
            this.txtCdForCli.AccessibleName = "cd_for_cli";
            this.txtCdForCli.BackColor = System.Drawing.Color.White;
            this.txtCdForCli.Location = new System.Drawing.Point(14, 41);
            this.txtCdForCli.MaxLength = 14;
            this.txtCdForCli.Name = "txtCdForCli";
            this.txtCdForCli.Size = new System.Drawing.Size(97, 20);
            this.txtCdForCli.TabIndex = 0;
            this.txtCdForCli.Leave += new System.EventHandler(this.txtCdForCli_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Código";
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.AccessibleName = "razao_social";
            this.txtRazaoSocial.BackColor = System.Drawing.Color.White;
            this.txtRazaoSocial.Location = new System.Drawing.Point(117, 41);
            this.txtRazaoSocial.MaxLength = 50;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(301, 20);
            this.txtRazaoSocial.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(114, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Razão Social / Nome";
            // 
            // txtCnpj
            // 
            this.txtCnpj.AccessibleName = "cnpj";
            this.txtCnpj.BackColor = System.Drawing.Color.White;
            this.txtCnpj.Location = new System.Drawing.Point(14, 84);
            this.txtCnpj.Mask = "00.000.000/0000-99";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.PromptChar = ' ';
            this.txtCnpj.Size = new System.Drawing.Size(112, 20);
            this.txtCnpj.TabIndex = 2;
            this.txtCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtCnpj.Leave += new System.EventHandler(this.txtCnpj_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Cnpj";
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(418, 340);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(96, 20);
            this.txtId.TabIndex = 1;
            this.txtId.Value = 0;
            this.txtId.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.cmbMunicipio);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.cmbUf);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txtCep);
            this.groupBox2.Controls.Add(this.txtBairro);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtComplemento);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtNrLogradouro);
            this.groupBox2.Controls.Add(this.txtLogradouro);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox2.Location = new System.Drawing.Point(14, 115);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(527, 121);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Endereço ";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(217, 68);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(52, 13);
            this.label18.TabIndex = 52;
            this.label18.Text = "Municipio";
            // 
            // cmbMunicipio
            // 
            this.cmbMunicipio.AccessibleName = "municipio";
            this.cmbMunicipio.FormattingEnabled = true;
            this.cmbMunicipio.Location = new System.Drawing.Point(220, 83);
            this.cmbMunicipio.Name = "cmbMunicipio";
            this.cmbMunicipio.Size = new System.Drawing.Size(184, 21);
            this.cmbMunicipio.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(148, 68);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(21, 13);
            this.label17.TabIndex = 50;
            this.label17.Text = "UF";
            // 
            // cmbUf
            // 
            this.cmbUf.AccessibleName = "uf";
            this.cmbUf.FormattingEnabled = true;
            this.cmbUf.Location = new System.Drawing.Point(151, 84);
            this.cmbUf.Name = "cmbUf";
            this.cmbUf.Size = new System.Drawing.Size(63, 21);
            this.cmbUf.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(407, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(26, 13);
            this.label16.TabIndex = 48;
            this.label16.Text = "Cep";
            // 
            // txtCep
            // 
            this.txtCep.AccessibleName = "cep";
            this.txtCep.Location = new System.Drawing.Point(410, 40);
            this.txtCep.Mask = "00.000-999";
            this.txtCep.Name = "txtCep";
            this.txtCep.PromptChar = ' ';
            this.txtCep.Size = new System.Drawing.Size(107, 20);
            this.txtCep.TabIndex = 3;
            this.txtCep.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtBairro
            // 
            this.txtBairro.AccessibleName = "bairro";
            this.txtBairro.BackColor = System.Drawing.Color.White;
            this.txtBairro.Location = new System.Drawing.Point(8, 84);
            this.txtBairro.MaxLength = 50;
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Size = new System.Drawing.Size(137, 20);
            this.txtBairro.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(5, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 47;
            this.label10.Text = "Bairro";
            // 
            // txtComplemento
            // 
            this.txtComplemento.AccessibleName = "complemento";
            this.txtComplemento.BackColor = System.Drawing.Color.White;
            this.txtComplemento.Location = new System.Drawing.Point(279, 40);
            this.txtComplemento.MaxLength = 50;
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Size = new System.Drawing.Size(125, 20);
            this.txtComplemento.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(276, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 46;
            this.label9.Text = "Complemento";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(217, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "Número";
            // 
            // txtNrLogradouro
            // 
            this.txtNrLogradouro.AccessibleName = "nr_logradouro";
            this.txtNrLogradouro.Location = new System.Drawing.Point(220, 40);
            this.txtNrLogradouro.MaxLength = 5;
            this.txtNrLogradouro.Name = "txtNrLogradouro";
            this.txtNrLogradouro.Size = new System.Drawing.Size(53, 20);
            this.txtNrLogradouro.TabIndex = 1;
            // 
            // txtLogradouro
            // 
            this.txtLogradouro.AccessibleName = "logradouro";
            this.txtLogradouro.BackColor = System.Drawing.Color.White;
            this.txtLogradouro.Location = new System.Drawing.Point(8, 40);
            this.txtLogradouro.MaxLength = 50;
            this.txtLogradouro.Name = "txtLogradouro";
            this.txtLogradouro.Size = new System.Drawing.Size(206, 20);
            this.txtLogradouro.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(5, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 44;
            this.label7.Text = "Logradouro";
            // 
            // btnReceita
            // 
            this.btnReceita.Image = ((System.Drawing.Image)(resources.GetObject("btnReceita.Image")));
            this.btnReceita.Location = new System.Drawing.Point(134, 83);
            this.btnReceita.Name = "btnReceita";
            this.btnReceita.Size = new System.Drawing.Size(28, 20);
            this.btnReceita.TabIndex = 53;
            this.btnReceita.UseVisualStyleBackColor = true;
            this.btnReceita.Click += new System.EventHandler(this.btnReceita_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txtCelular);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtRamal);
            this.groupBox3.Controls.Add(this.txtFax);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtTelefone);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox3.Location = new System.Drawing.Point(14, 245);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(527, 69);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Contato Telefonico ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(301, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 13);
            this.label14.TabIndex = 39;
            this.label14.Text = "Celular";
            // 
            // txtCelular
            // 
            this.txtCelular.AccessibleName = "celular";
            this.txtCelular.Location = new System.Drawing.Point(304, 37);
            this.txtCelular.Mask = "(00)00000-9999";
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.PromptChar = ' ';
            this.txtCelular.Size = new System.Drawing.Size(100, 20);
            this.txtCelular.TabIndex = 3;
            this.txtCelular.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(111, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 38;
            this.label13.Text = "Ramal";
            // 
            // txtRamal
            // 
            this.txtRamal.AccessibleName = "ramal";
            this.txtRamal.Location = new System.Drawing.Point(114, 37);
            this.txtRamal.MaxLength = 5;
            this.txtRamal.Name = "txtRamal";
            this.txtRamal.Size = new System.Drawing.Size(53, 20);
            this.txtRamal.TabIndex = 1;
            // 
            // txtFax
            // 
            this.txtFax.AccessibleName = "fax";
            this.txtFax.Location = new System.Drawing.Point(173, 37);
            this.txtFax.Mask = "(00)0000-9999";
            this.txtFax.Name = "txtFax";
            this.txtFax.PromptChar = ' ';
            this.txtFax.Size = new System.Drawing.Size(125, 20);
            this.txtFax.TabIndex = 2;
            this.txtFax.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(170, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 13);
            this.label12.TabIndex = 37;
            this.label12.Text = "Fax";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(5, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 36;
            this.label11.Text = "Telefone";
            // 
            // txtTelefone
            // 
            this.txtTelefone.AccessibleName = "telefone";
            this.txtTelefone.Location = new System.Drawing.Point(8, 37);
            this.txtTelefone.Mask = "(00)0000-9999";
            this.txtTelefone.Name = "txtTelefone";
            this.txtTelefone.PromptChar = ' ';
            this.txtTelefone.Size = new System.Drawing.Size(100, 20);
            this.txtTelefone.TabIndex = 0;
            this.txtTelefone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(165, 68);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 42;
            this.label19.Text = "Insc. Estadual";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(290, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 55;
            this.label15.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.AccessibleName = "email";
            this.txtEmail.Location = new System.Drawing.Point(293, 83);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(248, 20);
            this.txtEmail.TabIndex = 4;
            // 
            // txtInscEstadual
            // 
            this.txtInscEstadual.Location = new System.Drawing.Point(168, 83);
            this.txtInscEstadual.Name = "txtInscEstadual";
            this.txtInscEstadual.Size = new System.Drawing.Size(119, 20);
            this.txtInscEstadual.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdbJuridica);
            this.groupBox4.Controls.Add(this.rdbFisica);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox4.Location = new System.Drawing.Point(424, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(116, 60);
            this.groupBox4.TabIndex = 56;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Tipo Pessoa";
            // 
            // rdbJuridica
            // 
            this.rdbJuridica.AutoSize = true;
            this.rdbJuridica.Checked = true;
            this.rdbJuridica.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbJuridica.Location = new System.Drawing.Point(14, 37);
            this.rdbJuridica.Name = "rdbJuridica";
            this.rdbJuridica.Size = new System.Drawing.Size(63, 17);
            this.rdbJuridica.TabIndex = 1;
            this.rdbJuridica.TabStop = true;
            this.rdbJuridica.Text = "Jurídica";
            this.rdbJuridica.UseVisualStyleBackColor = true;
            this.rdbJuridica.Click += new System.EventHandler(this.rdbJuridica_Click);
            // 
            // rdbFisica
            // 
            this.rdbFisica.AutoSize = true;
            this.rdbFisica.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbFisica.Location = new System.Drawing.Point(14, 19);
            this.rdbFisica.Name = "rdbFisica";
            this.rdbFisica.Size = new System.Drawing.Size(54, 17);
            this.rdbFisica.TabIndex = 0;
            this.rdbFisica.Text = "Física";
            this.rdbFisica.UseVisualStyleBackColor = true;
            this.rdbFisica.Click += new System.EventHandler(this.rdbFisica_Click);
            // 
            // FrmForCli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(614, 470);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmForCli";
            this.tabCadastro.ResumeLayout(false);
            this.pnlCadastro.ResumeLayout(false);
            this.pnlCadastro.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.tabTodos.ResumeLayout(false);
            this.tabTodos.PerformLayout();
            this.tabCodigo.ResumeLayout(false);
            this.tabCodigo.PerformLayout();
            this.tabRazaoSocial.ResumeLayout(false);
            this.tabRazaoSocial.PerformLayout();
            this.tabCnpj.ResumeLayout(false);
            this.tabCnpj.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPesquisa;
        private System.Windows.Forms.TabPage tabTodos;
        private System.Windows.Forms.TabPage tabCodigo;
        private System.Windows.Forms.TabPage tabRazaoSocial;
        private System.Windows.Forms.TabPage tabCnpj;
        private System.Windows.Forms.Label lblTodosRegistros;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdForCliPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtRazaoSocialPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCnpj txtCnpjPEsquisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_for_cli;
        private System.Windows.Forms.DataGridViewTextBoxColumn cd_for_cli;
        private System.Windows.Forms.DataGridViewTextBoxColumn razao_social;
        private System.Windows.Forms.DataGridViewTextBoxColumn cnpj;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdForCli;
        private System.Windows.Forms.Label label4;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtRazaoSocial;
        private System.Windows.Forms.Label label5;
        private QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCnpj txtCnpj;
        private System.Windows.Forms.Label label6;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtId;
        private System.Windows.Forms.GroupBox groupBox2;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbMunicipio;
        private System.Windows.Forms.Label label17;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbUf;
        private System.Windows.Forms.Label label16;
        private QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCep txtCep;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtBairro;
        private System.Windows.Forms.Label label10;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtComplemento;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtNrLogradouro;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtLogradouro;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label14;
        private QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCelular txtCelular;
        private System.Windows.Forms.Label label13;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtRamal;
        private QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxTelefone txtFax;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxTelefone txtTelefone;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private QualeNiaPrimeComponentes.componentes.SpButton btnReceita;
        private System.Windows.Forms.Label label15;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtEmail;
        private System.Windows.Forms.GroupBox groupBox4;
        private QualeNiaPrimeComponentes.componentes.SpRadioButton rdbJuridica;
        private QualeNiaPrimeComponentes.componentes.SpRadioButton rdbFisica;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtInscEstadual;
    }
}

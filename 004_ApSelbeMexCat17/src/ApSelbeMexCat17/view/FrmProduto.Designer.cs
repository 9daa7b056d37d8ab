namespace ApSelbeMexCat17.view
{
    partial class FrmProduto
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProduto));
            this.tabTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabCdProduto = new System.Windows.Forms.TabPage();
            this.txtCdProdutoPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabDsProduto = new System.Windows.Forms.TabPage();
            this.txtDsProdutoPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvPesquisa = new System.Windows.Forms.DataGridView();
            this.id_produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cd_produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds_produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ncm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vl_aliq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCdProduto = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDsProduto = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUnidMedida = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNcm = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.cdtStInicial = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cdtStFinal = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbVlAliqIcms = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cdtAliqFinal = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.cdtAliqInicial = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.tabVlAliqIcms = new System.Windows.Forms.TabPage();
            this.cmbVlAliqIcmsPesquisa = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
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
            this.tabCdProduto.SuspendLayout();
            this.tabDsProduto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabVlAliqIcms.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCadastro
            // 
            this.tabCadastro.Size = new System.Drawing.Size(607, 324);
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Controls.Add(this.txtId);
            this.pnlCadastro.Size = new System.Drawing.Size(601, 318);
            this.pnlCadastro.Controls.SetChildIndex(this.gpbSeparador, 0);
            this.pnlCadastro.Controls.SetChildIndex(this.txtId, 0);
            // 
            // gpbSeparador
            // 
            this.gpbSeparador.Controls.Add(this.groupBox3);
            this.gpbSeparador.Controls.Add(this.groupBox2);
            this.gpbSeparador.Controls.Add(this.txtNcm);
            this.gpbSeparador.Controls.Add(this.label6);
            this.gpbSeparador.Controls.Add(this.txtUnidMedida);
            this.gpbSeparador.Controls.Add(this.label5);
            this.gpbSeparador.Controls.Add(this.txtDsProduto);
            this.gpbSeparador.Controls.Add(this.label4);
            this.gpbSeparador.Controls.Add(this.txtCdProduto);
            this.gpbSeparador.Controls.Add(this.label3);
            this.gpbSeparador.Size = new System.Drawing.Size(577, 205);
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.Controls.Add(this.dgvPesquisa);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlRodaPe, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlPesquisa, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.dgvPesquisa, 0);
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Location = new System.Drawing.Point(561, 80);
            this.gpbPeriodos.Size = new System.Drawing.Size(11, 16);
            this.gpbPeriodos.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 2);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Código",
            "Descrição",
            "Vl Aliq. Icms"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabCdProduto);
            this.bcPesquisa.Controls.Add(this.tabDsProduto);
            this.bcPesquisa.Controls.Add(this.tabVlAliqIcms);
            this.bcPesquisa.Location = new System.Drawing.Point(183, 7);
            this.bcPesquisa.Size = new System.Drawing.Size(361, 94);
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
            this.lblTodosRegistros.TabIndex = 7;
            this.lblTodosRegistros.Text = "Todos";
            // 
            // tabCdProduto
            // 
            this.tabCdProduto.Controls.Add(this.txtCdProdutoPesquisa);
            this.tabCdProduto.Controls.Add(this.label1);
            this.tabCdProduto.Location = new System.Drawing.Point(4, 22);
            this.tabCdProduto.Name = "tabCdProduto";
            this.tabCdProduto.Padding = new System.Windows.Forms.Padding(3);
            this.tabCdProduto.Size = new System.Drawing.Size(353, 68);
            this.tabCdProduto.TabIndex = 1;
            this.tabCdProduto.Text = "Código";
            this.tabCdProduto.UseVisualStyleBackColor = true;
            // 
            // txtCdProdutoPesquisa
            // 
            this.txtCdProdutoPesquisa.BackColor = System.Drawing.Color.White;
            this.txtCdProdutoPesquisa.Location = new System.Drawing.Point(49, 25);
            this.txtCdProdutoPesquisa.MaxLength = 14;
            this.txtCdProdutoPesquisa.Name = "txtCdProdutoPesquisa";
            this.txtCdProdutoPesquisa.Size = new System.Drawing.Size(111, 20);
            this.txtCdProdutoPesquisa.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Código";
            // 
            // tabDsProduto
            // 
            this.tabDsProduto.Controls.Add(this.txtDsProdutoPesquisa);
            this.tabDsProduto.Controls.Add(this.label2);
            this.tabDsProduto.Location = new System.Drawing.Point(4, 22);
            this.tabDsProduto.Name = "tabDsProduto";
            this.tabDsProduto.Padding = new System.Windows.Forms.Padding(3);
            this.tabDsProduto.Size = new System.Drawing.Size(353, 68);
            this.tabDsProduto.TabIndex = 2;
            this.tabDsProduto.Text = "Descrição";
            this.tabDsProduto.UseVisualStyleBackColor = true;
            // 
            // txtDsProdutoPesquisa
            // 
            this.txtDsProdutoPesquisa.BackColor = System.Drawing.Color.White;
            this.txtDsProdutoPesquisa.Location = new System.Drawing.Point(67, 25);
            this.txtDsProdutoPesquisa.MaxLength = 50;
            this.txtDsProdutoPesquisa.Name = "txtDsProdutoPesquisa";
            this.txtDsProdutoPesquisa.Size = new System.Drawing.Size(222, 20);
            this.txtDsProdutoPesquisa.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Descrição";
            // 
            // dgvPesquisa
            // 
            this.dgvPesquisa.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_produto,
            this.cd_produto,
            this.ds_produto,
            this.ncm,
            this.vl_aliq});
            this.dgvPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPesquisa.Location = new System.Drawing.Point(3, 109);
            this.dgvPesquisa.Name = "dgvPesquisa";
            this.dgvPesquisa.RowHeadersVisible = false;
            this.dgvPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPesquisa.Size = new System.Drawing.Size(601, 188);
            this.dgvPesquisa.TabIndex = 2;
            this.dgvPesquisa.SelectionChanged += new System.EventHandler(this.dgvPesquisa_SelectionChanged);
            this.dgvPesquisa.DoubleClick += new System.EventHandler(this.dgvPesquisa_DoubleClick);
            // 
            // id_produto
            // 
            this.id_produto.FillWeight = 90F;
            this.id_produto.HeaderText = "id_produto";
            this.id_produto.Name = "id_produto";
            this.id_produto.ReadOnly = true;
            this.id_produto.Visible = false;
            // 
            // cd_produto
            // 
            this.cd_produto.HeaderText = "CÓDIGO";
            this.cd_produto.Name = "cd_produto";
            this.cd_produto.ReadOnly = true;
            // 
            // ds_produto
            // 
            this.ds_produto.FillWeight = 320F;
            this.ds_produto.HeaderText = "DESCRIÇÃO";
            this.ds_produto.Name = "ds_produto";
            this.ds_produto.ReadOnly = true;
            // 
            // ncm
            // 
            this.ncm.FillWeight = 90F;
            this.ncm.HeaderText = "NCM";
            this.ncm.Name = "ncm";
            this.ncm.ReadOnly = true;
            // 
            // vl_aliq
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vl_aliq.DefaultCellStyle = dataGridViewCellStyle1;
            this.vl_aliq.FillWeight = 85F;
            this.vl_aliq.HeaderText = "VL. ALIQUOTA";
            this.vl_aliq.Name = "vl_aliq";
            this.vl_aliq.ReadOnly = true;
            // 
            // txtCdProduto
            // 
            this.txtCdProduto.BackColor = System.Drawing.Color.White;
            this.txtCdProduto.Location = new System.Drawing.Point(14, 35);
            this.txtCdProduto.MaxLength = 14;
            this.txtCdProduto.Name = "txtCdProduto";
            this.txtCdProduto.Size = new System.Drawing.Size(111, 20);
            this.txtCdProduto.TabIndex = 11;
            this.txtCdProduto.Leave += new System.EventHandler(this.txtCdProduto_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Código";
            // 
            // txtDsProduto
            // 
            this.txtDsProduto.BackColor = System.Drawing.Color.White;
            this.txtDsProduto.Location = new System.Drawing.Point(131, 35);
            this.txtDsProduto.MaxLength = 50;
            this.txtDsProduto.Name = "txtDsProduto";
            this.txtDsProduto.Size = new System.Drawing.Size(268, 20);
            this.txtDsProduto.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(128, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Descrição";
            // 
            // txtUnidMedida
            // 
            this.txtUnidMedida.BackColor = System.Drawing.Color.White;
            this.txtUnidMedida.Location = new System.Drawing.Point(405, 35);
            this.txtUnidMedida.MaxLength = 3;
            this.txtUnidMedida.Name = "txtUnidMedida";
            this.txtUnidMedida.Size = new System.Drawing.Size(59, 20);
            this.txtUnidMedida.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(402, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Un. Medida";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(467, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "NCM";
            // 
            // txtNcm
            // 
            this.txtNcm.Location = new System.Drawing.Point(470, 35);
            this.txtNcm.MaxLength = 12;
            this.txtNcm.Name = "txtNcm";
            this.txtNcm.Size = new System.Drawing.Size(99, 20);
            this.txtNcm.TabIndex = 17;
            this.txtNcm.Value = 0;
            // 
            // cdtStInicial
            // 
            this.cdtStInicial.Location = new System.Drawing.Point(20, 38);
            this.cdtStInicial.Name = "cdtStInicial";
            this.cdtStInicial.Size = new System.Drawing.Size(91, 20);
            this.cdtStInicial.TabIndex = 18;
            this.cdtStInicial.Value = null;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cdtStFinal);
            this.groupBox2.Controls.Add(this.cdtStInicial);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox2.Location = new System.Drawing.Point(14, 61);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 112);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Datas de Substituição Tributária ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(128, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Data Final";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(17, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Data Inicial";
            // 
            // cdtStFinal
            // 
            this.cdtStFinal.Location = new System.Drawing.Point(131, 38);
            this.cdtStFinal.Name = "cdtStFinal";
            this.cdtStFinal.Size = new System.Drawing.Size(91, 20);
            this.cdtStFinal.TabIndex = 19;
            this.cdtStFinal.Value = null;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbVlAliqIcms);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cdtAliqFinal);
            this.groupBox3.Controls.Add(this.cdtAliqInicial);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox3.Location = new System.Drawing.Point(299, 61);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(270, 112);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Datas de Aliquotas ";
            // 
            // cmbVlAliqIcms
            // 
            this.cmbVlAliqIcms.AccessibleName = "vl_aliquota_icms";
            this.cmbVlAliqIcms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVlAliqIcms.FormattingEnabled = true;
            this.cmbVlAliqIcms.Location = new System.Drawing.Point(141, 86);
            this.cmbVlAliqIcms.Name = "cmbVlAliqIcms";
            this.cmbVlAliqIcms.Size = new System.Drawing.Size(100, 21);
            this.cmbVlAliqIcms.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(138, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Valor Aliquota Icms";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(138, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Data Final";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(22, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Data Inicial";
            // 
            // cdtAliqFinal
            // 
            this.cdtAliqFinal.Location = new System.Drawing.Point(141, 38);
            this.cdtAliqFinal.Name = "cdtAliqFinal";
            this.cdtAliqFinal.Size = new System.Drawing.Size(100, 20);
            this.cdtAliqFinal.TabIndex = 21;
            this.cdtAliqFinal.Value = null;
            // 
            // cdtAliqInicial
            // 
            this.cdtAliqInicial.Location = new System.Drawing.Point(25, 38);
            this.cdtAliqInicial.Name = "cdtAliqInicial";
            this.cdtAliqInicial.Size = new System.Drawing.Size(91, 20);
            this.cdtAliqInicial.TabIndex = 20;
            this.cdtAliqInicial.Value = null;
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(481, 226);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 1;
            this.txtId.Value = 0;
            this.txtId.Visible = false;
            // 
            // tabVlAliqIcms
            // 
            this.tabVlAliqIcms.Controls.Add(this.cmbVlAliqIcmsPesquisa);
            this.tabVlAliqIcms.Controls.Add(this.label12);
            this.tabVlAliqIcms.Location = new System.Drawing.Point(4, 22);
            this.tabVlAliqIcms.Name = "tabVlAliqIcms";
            this.tabVlAliqIcms.Padding = new System.Windows.Forms.Padding(3);
            this.tabVlAliqIcms.Size = new System.Drawing.Size(353, 68);
            this.tabVlAliqIcms.TabIndex = 3;
            this.tabVlAliqIcms.Text = "Vl. Aliq.Icms";
            this.tabVlAliqIcms.UseVisualStyleBackColor = true;
            // 
            // cmbVlAliqIcmsPesquisa
            // 
            this.cmbVlAliqIcmsPesquisa.AccessibleName = "vl_aliquota_icms";
            this.cmbVlAliqIcmsPesquisa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVlAliqIcmsPesquisa.FormattingEnabled = true;
            this.cmbVlAliqIcmsPesquisa.Location = new System.Drawing.Point(109, 24);
            this.cmbVlAliqIcmsPesquisa.Name = "cmbVlAliqIcmsPesquisa";
            this.cmbVlAliqIcmsPesquisa.Size = new System.Drawing.Size(100, 21);
            this.cmbVlAliqIcmsPesquisa.TabIndex = 28;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(6, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "Valor Aliquota Icms";
            // 
            // FrmProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(615, 470);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmProduto";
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
            this.tabTodos.ResumeLayout(false);
            this.tabTodos.PerformLayout();
            this.tabCdProduto.ResumeLayout(false);
            this.tabCdProduto.PerformLayout();
            this.tabDsProduto.ResumeLayout(false);
            this.tabDsProduto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabVlAliqIcms.ResumeLayout(false);
            this.tabVlAliqIcms.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage tabTodos;
        private System.Windows.Forms.TabPage tabCdProduto;
        private System.Windows.Forms.TabPage tabDsProduto;
        private System.Windows.Forms.Label lblTodosRegistros;
        private System.Windows.Forms.Label label1;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdProdutoPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsProdutoPesquisa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdProduto;
        private System.Windows.Forms.Label label3;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsProduto;
        private System.Windows.Forms.Label label4;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtUnidMedida;
        private System.Windows.Forms.Label label5;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNcm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private QualeNiaPrimeComponentes.componentes.SpDate cdtStInicial;
        private System.Windows.Forms.GroupBox groupBox3;
        private QualeNiaPrimeComponentes.componentes.SpDate cdtAliqFinal;
        private QualeNiaPrimeComponentes.componentes.SpDate cdtAliqInicial;
        private QualeNiaPrimeComponentes.componentes.SpDate cdtStFinal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtId;
        private System.Windows.Forms.ComboBox cmbVlAliqIcms;
        private System.Windows.Forms.TabPage tabVlAliqIcms;
        private System.Windows.Forms.ComboBox cmbVlAliqIcmsPesquisa;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn cd_produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ds_produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ncm;
        private System.Windows.Forms.DataGridViewTextBoxColumn vl_aliq;
    }
}

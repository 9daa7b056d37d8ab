namespace ApSelbeMexCat17.view {
    partial class FrmEquipamentoECF {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent() {
            this.tabPageTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabPageNrPdv = new System.Windows.Forms.TabPage();
            this.txtNrECFPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageDescricao = new System.Windows.Forms.TabPage();
            this.txtDsECFPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNrEcf = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDsECF = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNrFabricacao = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvPesquisa = new System.Windows.Forms.DataGridView();
            this.id_equipamento_ecf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nr_fabricacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nr_ecf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds_equipamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.tabPageTodos.SuspendLayout();
            this.tabPageNrPdv.SuspendLayout();
            this.tabPageDescricao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).BeginInit();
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
            this.gpbSeparador.Controls.Add(this.label5);
            this.gpbSeparador.Controls.Add(this.txtNrFabricacao);
            this.gpbSeparador.Controls.Add(this.txtDsECF);
            this.gpbSeparador.Controls.Add(this.label4);
            this.gpbSeparador.Controls.Add(this.txtNrEcf);
            this.gpbSeparador.Controls.Add(this.label3);
            this.gpbSeparador.Size = new System.Drawing.Size(337, 181);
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
            this.gpbPeriodos.Location = new System.Drawing.Point(585, 86);
            this.gpbPeriodos.Size = new System.Drawing.Size(10, 10);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 2);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Nr. ECF ou PDV",
            "Descrição"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabPageTodos);
            this.bcPesquisa.Controls.Add(this.tabPageNrPdv);
            this.bcPesquisa.Controls.Add(this.tabPageDescricao);
            this.bcPesquisa.Location = new System.Drawing.Point(187, 7);
            this.bcPesquisa.Size = new System.Drawing.Size(357, 94);
            // 
            // tabPageTodos
            // 
            this.tabPageTodos.Controls.Add(this.lblTodosRegistros);
            this.tabPageTodos.Location = new System.Drawing.Point(4, 22);
            this.tabPageTodos.Name = "tabPageTodos";
            this.tabPageTodos.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTodos.Size = new System.Drawing.Size(349, 68);
            this.tabPageTodos.TabIndex = 0;
            this.tabPageTodos.Text = "Todos";
            this.tabPageTodos.UseVisualStyleBackColor = true;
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
            // tabPageNrPdv
            // 
            this.tabPageNrPdv.Controls.Add(this.txtNrECFPesquisa);
            this.tabPageNrPdv.Controls.Add(this.label1);
            this.tabPageNrPdv.Location = new System.Drawing.Point(4, 22);
            this.tabPageNrPdv.Name = "tabPageNrPdv";
            this.tabPageNrPdv.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNrPdv.Size = new System.Drawing.Size(349, 68);
            this.tabPageNrPdv.TabIndex = 1;
            this.tabPageNrPdv.Text = "Nr. ECF ou PDV";
            this.tabPageNrPdv.UseVisualStyleBackColor = true;
            // 
            // txtNrECFPesquisa
            // 
            this.txtNrECFPesquisa.BackColor = System.Drawing.Color.White;
            this.txtNrECFPesquisa.Location = new System.Drawing.Point(97, 24);
            this.txtNrECFPesquisa.MaxLength = 6;
            this.txtNrECFPesquisa.Name = "txtNrECFPesquisa";
            this.txtNrECFPesquisa.Size = new System.Drawing.Size(66, 20);
            this.txtNrECFPesquisa.TabIndex = 7;
            this.txtNrECFPesquisa.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Nº EFC ou PDV";
            // 
            // tabPageDescricao
            // 
            this.tabPageDescricao.Controls.Add(this.txtDsECFPesquisa);
            this.tabPageDescricao.Controls.Add(this.label2);
            this.tabPageDescricao.Location = new System.Drawing.Point(4, 22);
            this.tabPageDescricao.Name = "tabPageDescricao";
            this.tabPageDescricao.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDescricao.Size = new System.Drawing.Size(349, 68);
            this.tabPageDescricao.TabIndex = 2;
            this.tabPageDescricao.Text = "Descrição";
            this.tabPageDescricao.UseVisualStyleBackColor = true;
            // 
            // txtDsECFPesquisa
            // 
            this.txtDsECFPesquisa.BackColor = System.Drawing.Color.White;
            this.txtDsECFPesquisa.Location = new System.Drawing.Point(70, 25);
            this.txtDsECFPesquisa.MaxLength = 50;
            this.txtDsECFPesquisa.Name = "txtDsECFPesquisa";
            this.txtDsECFPesquisa.Size = new System.Drawing.Size(273, 20);
            this.txtDsECFPesquisa.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Descrição";
            // 
            // txtNrEcf
            // 
            this.txtNrEcf.BackColor = System.Drawing.Color.White;
            this.txtNrEcf.Location = new System.Drawing.Point(18, 87);
            this.txtNrEcf.MaxLength = 6;
            this.txtNrEcf.Name = "txtNrEcf";
            this.txtNrEcf.Size = new System.Drawing.Size(92, 20);
            this.txtNrEcf.TabIndex = 1;
            this.txtNrEcf.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Nº EFC ou PDV";
            // 
            // txtDsECF
            // 
            this.txtDsECF.BackColor = System.Drawing.Color.White;
            this.txtDsECF.Location = new System.Drawing.Point(18, 136);
            this.txtDsECF.MaxLength = 50;
            this.txtDsECF.Name = "txtDsECF";
            this.txtDsECF.Size = new System.Drawing.Size(273, 20);
            this.txtDsECF.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Descrição";
            // 
            // txtNrFabricacao
            // 
            this.txtNrFabricacao.BackColor = System.Drawing.Color.White;
            this.txtNrFabricacao.Location = new System.Drawing.Point(18, 36);
            this.txtNrFabricacao.MaxLength = 20;
            this.txtNrFabricacao.Name = "txtNrFabricacao";
            this.txtNrFabricacao.Size = new System.Drawing.Size(273, 20);
            this.txtNrFabricacao.TabIndex = 0;
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(471, 28);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 2;
            this.txtId.Value = 0;
            this.txtId.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Nr. Fabricação";
            // 
            // dgvPesquisa
            // 
            this.dgvPesquisa.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_equipamento_ecf,
            this.nr_fabricacao,
            this.nr_ecf,
            this.ds_equipamento});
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
            // id_equipamento_ecf
            // 
            this.id_equipamento_ecf.FillWeight = 90F;
            this.id_equipamento_ecf.HeaderText = "id_produto";
            this.id_equipamento_ecf.Name = "id_equipamento_ecf";
            this.id_equipamento_ecf.ReadOnly = true;
            this.id_equipamento_ecf.Visible = false;
            // 
            // nr_fabricacao
            // 
            this.nr_fabricacao.FillWeight = 110F;
            this.nr_fabricacao.HeaderText = "NR. FABRICAÇÃO";
            this.nr_fabricacao.Name = "nr_fabricacao";
            this.nr_fabricacao.ReadOnly = true;
            // 
            // nr_ecf
            // 
            this.nr_ecf.FillWeight = 120F;
            this.nr_ecf.HeaderText = "NR. ECF";
            this.nr_ecf.Name = "nr_ecf";
            this.nr_ecf.ReadOnly = true;
            // 
            // ds_equipamento
            // 
            this.ds_equipamento.FillWeight = 350F;
            this.ds_equipamento.HeaderText = "DESCRIÇÃO";
            this.ds_equipamento.Name = "ds_equipamento";
            this.ds_equipamento.ReadOnly = true;
            // 
            // FrmEquipamentoECF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(615, 470);
            this.Name = "FrmEquipamentoECF";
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
            this.tabPageTodos.ResumeLayout(false);
            this.tabPageTodos.PerformLayout();
            this.tabPageNrPdv.ResumeLayout(false);
            this.tabPageNrPdv.PerformLayout();
            this.tabPageDescricao.ResumeLayout(false);
            this.tabPageDescricao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabPage tabPageTodos;
        private System.Windows.Forms.TabPage tabPageNrPdv;
        private System.Windows.Forms.TabPage tabPageDescricao;
        private System.Windows.Forms.Label lblTodosRegistros;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrECFPesquisa;
        private System.Windows.Forms.Label label1;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsECFPesquisa;
        private System.Windows.Forms.Label label2;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtNrFabricacao;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsECF;
        private System.Windows.Forms.Label label4;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrEcf;
        private System.Windows.Forms.Label label3;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvPesquisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_equipamento_ecf;
        private System.Windows.Forms.DataGridViewTextBoxColumn nr_fabricacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn nr_ecf;
        private System.Windows.Forms.DataGridViewTextBoxColumn ds_equipamento;
    }
}

namespace ApSelbeMexCat17.view
{
    partial class FrmCfop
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCfop));
            this.tabTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabNrCfop = new System.Windows.Forms.TabPage();
            this.txtNrCfopPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label1 = new System.Windows.Forms.Label();
            this.tabDsCfop = new System.Windows.Forms.TabPage();
            this.txtDsCfopPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDsCfop = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbColunaImpressao = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.nudNrCfopComp = new QualeNiaPrimeComponentes.componentes.SpNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNrCfop = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label3 = new System.Windows.Forms.Label();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label6 = new System.Windows.Forms.Label();
            this.dgvPesquisa = new System.Windows.Forms.DataGridView();
            this.id_cfop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrCfop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrCfopComp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dsCfop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_impressao = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.tabNrCfop.SuspendLayout();
            this.tabDsCfop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNrCfopComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Controls.Add(this.txtId);
            this.pnlCadastro.Controls.SetChildIndex(this.gpbSeparador, 0);
            this.pnlCadastro.Controls.SetChildIndex(this.txtId, 0);
            // 
            // gpbSeparador
            // 
            this.gpbSeparador.Controls.Add(this.label6);
            this.gpbSeparador.Controls.Add(this.txtDsCfop);
            this.gpbSeparador.Controls.Add(this.label5);
            this.gpbSeparador.Controls.Add(this.cmbColunaImpressao);
            this.gpbSeparador.Controls.Add(this.nudNrCfopComp);
            this.gpbSeparador.Controls.Add(this.label4);
            this.gpbSeparador.Controls.Add(this.txtNrCfop);
            this.gpbSeparador.Controls.Add(this.label3);
            this.gpbSeparador.Location = new System.Drawing.Point(15, 12);
            this.gpbSeparador.Size = new System.Drawing.Size(447, 242);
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
            this.gpbPeriodos.Location = new System.Drawing.Point(564, 87);
            this.gpbPeriodos.Size = new System.Drawing.Size(15, 13);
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
            "Nº Cfop",
            "Descrição Cfop"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabNrCfop);
            this.bcPesquisa.Controls.Add(this.tabDsCfop);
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
            this.lblTodosRegistros.TabIndex = 4;
            this.lblTodosRegistros.Text = "Todos";
            // 
            // tabNrCfop
            // 
            this.tabNrCfop.Controls.Add(this.txtNrCfopPesquisa);
            this.tabNrCfop.Controls.Add(this.label1);
            this.tabNrCfop.Location = new System.Drawing.Point(4, 22);
            this.tabNrCfop.Name = "tabNrCfop";
            this.tabNrCfop.Padding = new System.Windows.Forms.Padding(3);
            this.tabNrCfop.Size = new System.Drawing.Size(353, 68);
            this.tabNrCfop.TabIndex = 1;
            this.tabNrCfop.Text = "Nº Cfop";
            this.tabNrCfop.UseVisualStyleBackColor = true;
            // 
            // txtNrCfopPesquisa
            // 
            this.txtNrCfopPesquisa.BackColor = System.Drawing.Color.White;
            this.txtNrCfopPesquisa.Location = new System.Drawing.Point(56, 25);
            this.txtNrCfopPesquisa.MaxLength = 4;
            this.txtNrCfopPesquisa.Name = "txtNrCfopPesquisa";
            this.txtNrCfopPesquisa.Size = new System.Drawing.Size(66, 20);
            this.txtNrCfopPesquisa.TabIndex = 5;
            this.txtNrCfopPesquisa.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Nº Cfop";
            // 
            // tabDsCfop
            // 
            this.tabDsCfop.Controls.Add(this.txtDsCfopPesquisa);
            this.tabDsCfop.Controls.Add(this.label2);
            this.tabDsCfop.Location = new System.Drawing.Point(4, 22);
            this.tabDsCfop.Name = "tabDsCfop";
            this.tabDsCfop.Padding = new System.Windows.Forms.Padding(3);
            this.tabDsCfop.Size = new System.Drawing.Size(353, 68);
            this.tabDsCfop.TabIndex = 2;
            this.tabDsCfop.Text = "Descrição Cfop";
            this.tabDsCfop.UseVisualStyleBackColor = true;
            // 
            // txtDsCfopPesquisa
            // 
            this.txtDsCfopPesquisa.BackColor = System.Drawing.Color.White;
            this.txtDsCfopPesquisa.Location = new System.Drawing.Point(92, 6);
            this.txtDsCfopPesquisa.Multiline = true;
            this.txtDsCfopPesquisa.Name = "txtDsCfopPesquisa";
            this.txtDsCfopPesquisa.Size = new System.Drawing.Size(255, 56);
            this.txtDsCfopPesquisa.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Descrição Cfop";
            // 
            // txtDsCfop
            // 
            this.txtDsCfop.AccessibleName = "ds_cfop";
            this.txtDsCfop.Location = new System.Drawing.Point(18, 73);
            this.txtDsCfop.MaxLength = 500;
            this.txtDsCfop.Multiline = true;
            this.txtDsCfop.Name = "txtDsCfop";
            this.txtDsCfop.Size = new System.Drawing.Size(389, 130);
            this.txtDsCfop.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Descrição";
            // 
            // cmbColunaImpressao
            // 
            this.cmbColunaImpressao.AccessibleName = "nr_impressao_coluna";
            this.cmbColunaImpressao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColunaImpressao.FormattingEnabled = true;
            this.cmbColunaImpressao.Location = new System.Drawing.Point(192, 34);
            this.cmbColunaImpressao.Name = "cmbColunaImpressao";
            this.cmbColunaImpressao.Size = new System.Drawing.Size(215, 21);
            this.cmbColunaImpressao.TabIndex = 18;
            // 
            // nudNrCfopComp
            // 
            this.nudNrCfopComp.AccessibleName = "nr_cfop_complemento";
            this.nudNrCfopComp.Location = new System.Drawing.Point(113, 34);
            this.nudNrCfopComp.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nudNrCfopComp.Name = "nudNrCfopComp";
            this.nudNrCfopComp.Size = new System.Drawing.Size(73, 20);
            this.nudNrCfopComp.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(115, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Complemento";
            // 
            // txtNrCfop
            // 
            this.txtNrCfop.AccessibleName = "nr_cfop";
            this.txtNrCfop.Location = new System.Drawing.Point(18, 34);
            this.txtNrCfop.MaxLength = 4;
            this.txtNrCfop.Name = "txtNrCfop";
            this.txtNrCfop.Size = new System.Drawing.Size(91, 20);
            this.txtNrCfop.TabIndex = 15;
            this.txtNrCfop.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Nº Cfop";
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(482, 32);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 1;
            this.txtId.Value = 0;
            this.txtId.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(189, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Coluna Impressão";
            // 
            // dgvPesquisa
            // 
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_cfop,
            this.nrCfop,
            this.nrCfopComp,
            this.dsCfop,
            this.nrColuna,
            this.col_impressao});
            this.dgvPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPesquisa.Location = new System.Drawing.Point(3, 109);
            this.dgvPesquisa.Name = "dgvPesquisa";
            this.dgvPesquisa.RowHeadersVisible = false;
            this.dgvPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPesquisa.Size = new System.Drawing.Size(601, 188);
            this.dgvPesquisa.TabIndex = 3;
            this.dgvPesquisa.SelectionChanged += new System.EventHandler(this.dgvPesquisa_SelectionChanged);
            this.dgvPesquisa.DoubleClick += new System.EventHandler(this.dgvPesquisa_DoubleClick);
            // 
            // id_cfop
            // 
            this.id_cfop.HeaderText = "id_cfop";
            this.id_cfop.Name = "id_cfop";
            this.id_cfop.ReadOnly = true;
            this.id_cfop.Visible = false;
            // 
            // nrCfop
            // 
            this.nrCfop.FillWeight = 70F;
            this.nrCfop.HeaderText = "Nº CFOP";
            this.nrCfop.Name = "nrCfop";
            this.nrCfop.ReadOnly = true;
            this.nrCfop.Width = 70;
            // 
            // nrCfopComp
            // 
            this.nrCfopComp.FillWeight = 50F;
            this.nrCfopComp.HeaderText = "COMP.";
            this.nrCfopComp.Name = "nrCfopComp";
            this.nrCfopComp.ReadOnly = true;
            this.nrCfopComp.Width = 50;
            // 
            // dsCfop
            // 
            this.dsCfop.FillWeight = 380F;
            this.dsCfop.HeaderText = "DESCRIÇÃO";
            this.dsCfop.Name = "dsCfop";
            this.dsCfop.ReadOnly = true;
            this.dsCfop.Width = 378;
            // 
            // nrColuna
            // 
            this.nrColuna.HeaderText = "nrColuna";
            this.nrColuna.Name = "nrColuna";
            this.nrColuna.ReadOnly = true;
            this.nrColuna.Visible = false;
            // 
            // col_impressao
            // 
            this.col_impressao.HeaderText = "COL. IMPRE.";
            this.col_impressao.Name = "col_impressao";
            this.col_impressao.ReadOnly = true;
            // 
            // FrmCfop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(615, 470);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCfop";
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
            this.tabNrCfop.ResumeLayout(false);
            this.tabNrCfop.PerformLayout();
            this.tabDsCfop.ResumeLayout(false);
            this.tabDsCfop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNrCfopComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabTodos;
        private System.Windows.Forms.TabPage tabNrCfop;
        private System.Windows.Forms.TabPage tabDsCfop;
        private System.Windows.Forms.Label lblTodosRegistros;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrCfopPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsCfopPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsCfop;
        private System.Windows.Forms.Label label5;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbColunaImpressao;
        private QualeNiaPrimeComponentes.componentes.SpNumericUpDown nudNrCfopComp;
        private System.Windows.Forms.Label label4;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrCfop;
        private System.Windows.Forms.Label label3;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dgvPesquisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_cfop;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrCfop;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrCfopComp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dsCfop;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_impressao;

    }
}

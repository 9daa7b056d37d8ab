namespace ApSelbeMexCat17.view{
    partial class FrmSaldoInicial{
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent(){
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSaldoInicial));
            this.tabTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabCdProduto = new System.Windows.Forms.TabPage();
            this.txtCdProdutoPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvPesquisa = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cd_produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds_produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtd_produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vlr_base_icms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vlr_base_op_propria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_base_qtd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCdProduto = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDsProduto = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.btnCadProduto = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.cdtSaldoProduto = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQtdProduto = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVlBaseIcms = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.txtVlOpPropria = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtVlAliqProduto = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.label8 = new System.Windows.Forms.Label();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCadastro
            // 
            this.tabCadastro.Size = new System.Drawing.Size(607, 327);
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Controls.Add(this.txtId);
            this.pnlCadastro.Size = new System.Drawing.Size(601, 321);
            this.pnlCadastro.Controls.SetChildIndex(this.gpbSeparador, 0);
            this.pnlCadastro.Controls.SetChildIndex(this.txtId, 0);
            // 
            // gpbSeparador
            // 
            this.gpbSeparador.Controls.Add(this.label8);
            this.gpbSeparador.Controls.Add(this.txtVlAliqProduto);
            this.gpbSeparador.Controls.Add(this.label7);
            this.gpbSeparador.Controls.Add(this.label6);
            this.gpbSeparador.Controls.Add(this.txtVlOpPropria);
            this.gpbSeparador.Controls.Add(this.txtVlBaseIcms);
            this.gpbSeparador.Controls.Add(this.label5);
            this.gpbSeparador.Controls.Add(this.txtQtdProduto);
            this.gpbSeparador.Controls.Add(this.label4);
            this.gpbSeparador.Controls.Add(this.cdtSaldoProduto);
            this.gpbSeparador.Controls.Add(this.btnCadProduto);
            this.gpbSeparador.Controls.Add(this.txtDsProduto);
            this.gpbSeparador.Controls.Add(this.label3);
            this.gpbSeparador.Controls.Add(this.txtCdProduto);
            this.gpbSeparador.Controls.Add(this.label2);
            this.gpbSeparador.Location = new System.Drawing.Point(12, 8);
            this.gpbSeparador.Size = new System.Drawing.Size(559, 170);
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.Controls.Add(this.dgvPesquisa);
            this.tabPesquisa.Size = new System.Drawing.Size(783, 327);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlRodaPe, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.pnlPesquisa, 0);
            this.tabPesquisa.Controls.SetChildIndex(this.dgvPesquisa, 0);
            // 
            // pnlRodaPe
            // 
            this.pnlRodaPe.Location = new System.Drawing.Point(3, 300);
            this.pnlRodaPe.Size = new System.Drawing.Size(777, 24);
            // 
            // pnlPesquisa
            // 
            this.pnlPesquisa.Size = new System.Drawing.Size(777, 106);
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Location = new System.Drawing.Point(562, 78);
            this.gpbPeriodos.Size = new System.Drawing.Size(10, 10);
            this.gpbPeriodos.Visible = false;
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(726, 29);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(2, 3);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Código Produto"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabCdProduto);
            this.bcPesquisa.Location = new System.Drawing.Point(183, 7);
            this.bcPesquisa.Size = new System.Drawing.Size(537, 94);
            // 
            // tabGenerico
            // 
            this.tabGenerico.Location = new System.Drawing.Point(0, 117);
            this.tabGenerico.Size = new System.Drawing.Size(791, 353);
            // 
            // pnlMenuGenerico
            // 
            this.pnlMenuGenerico.AutoSize = true;
            this.pnlMenuGenerico.Size = new System.Drawing.Size(791, 80);
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Size = new System.Drawing.Size(791, 37);
            // 
            // tabTodos
            // 
            this.tabTodos.Controls.Add(this.lblTodosRegistros);
            this.tabTodos.Location = new System.Drawing.Point(4, 22);
            this.tabTodos.Name = "tabTodos";
            this.tabTodos.Padding = new System.Windows.Forms.Padding(3);
            this.tabTodos.Size = new System.Drawing.Size(529, 68);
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
            this.lblTodosRegistros.TabIndex = 8;
            this.lblTodosRegistros.Text = "Todos";
            // 
            // tabCdProduto
            // 
            this.tabCdProduto.Controls.Add(this.txtCdProdutoPesquisa);
            this.tabCdProduto.Controls.Add(this.label1);
            this.tabCdProduto.Location = new System.Drawing.Point(4, 22);
            this.tabCdProduto.Name = "tabCdProduto";
            this.tabCdProduto.Padding = new System.Windows.Forms.Padding(3);
            this.tabCdProduto.Size = new System.Drawing.Size(529, 68);
            this.tabCdProduto.TabIndex = 1;
            this.tabCdProduto.Text = "Código Produto";
            this.tabCdProduto.UseVisualStyleBackColor = true;
            // 
            // txtCdProdutoPesquisa
            // 
            this.txtCdProdutoPesquisa.BackColor = System.Drawing.Color.White;
            this.txtCdProdutoPesquisa.Location = new System.Drawing.Point(87, 25);
            this.txtCdProdutoPesquisa.MaxLength = 14;
            this.txtCdProdutoPesquisa.Name = "txtCdProdutoPesquisa";
            this.txtCdProdutoPesquisa.Size = new System.Drawing.Size(110, 20);
            this.txtCdProdutoPesquisa.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Código Produto";
            // 
            // dgvPesquisa
            // 
            this.dgvPesquisa.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.id_produto,
            this.cd_produto,
            this.ds_produto,
            this.qtd_produto,
            this.vlr_base_icms,
            this.vlr_base_op_propria,
            this.col_base_qtd});
            this.dgvPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPesquisa.Location = new System.Drawing.Point(3, 109);
            this.dgvPesquisa.Name = "dgvPesquisa";
            this.dgvPesquisa.RowHeadersVisible = false;
            this.dgvPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPesquisa.Size = new System.Drawing.Size(777, 191);
            this.dgvPesquisa.TabIndex = 2;
            this.dgvPesquisa.SelectionChanged += new System.EventHandler(this.dgvPesquisa_SelectionChanged);
            this.dgvPesquisa.DoubleClick += new System.EventHandler(this.dgvPesquisa_DoubleClick);
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // id_produto
            // 
            this.id_produto.HeaderText = "id_produto";
            this.id_produto.Name = "id_produto";
            this.id_produto.ReadOnly = true;
            this.id_produto.Visible = false;
            // 
            // cd_produto
            // 
            this.cd_produto.HeaderText = "CÓD. PRODUTO";
            this.cd_produto.Name = "cd_produto";
            this.cd_produto.ReadOnly = true;
            // 
            // ds_produto
            // 
            this.ds_produto.FillWeight = 265F;
            this.ds_produto.HeaderText = "DESCRIÇÃO PRODUTO";
            this.ds_produto.Name = "ds_produto";
            this.ds_produto.ReadOnly = true;
            // 
            // qtd_produto
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qtd_produto.DefaultCellStyle = dataGridViewCellStyle1;
            this.qtd_produto.FillWeight = 105F;
            this.qtd_produto.HeaderText = "QTDE PRODUTO";
            this.qtd_produto.Name = "qtd_produto";
            this.qtd_produto.ReadOnly = true;
            // 
            // vlr_base_icms
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vlr_base_icms.DefaultCellStyle = dataGridViewCellStyle2;
            this.vlr_base_icms.FillWeight = 90F;
            this.vlr_base_icms.HeaderText = "BASE ICMS";
            this.vlr_base_icms.Name = "vlr_base_icms";
            // 
            // vlr_base_op_propria
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vlr_base_op_propria.DefaultCellStyle = dataGridViewCellStyle3;
            this.vlr_base_op_propria.FillWeight = 115F;
            this.vlr_base_op_propria.HeaderText = "BASE OP. PRÓPRIA";
            this.vlr_base_op_propria.Name = "vlr_base_op_propria";
            // 
            // col_base_qtd
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_base_qtd.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_base_qtd.FillWeight = 105F;
            this.col_base_qtd.HeaderText = "(BASE OP/QTDE)";
            this.col_base_qtd.Name = "col_base_qtd";
            this.col_base_qtd.ReadOnly = true;
            // 
            // txtCdProduto
            // 
            this.txtCdProduto.Location = new System.Drawing.Point(12, 37);
            this.txtCdProduto.MaxLength = 14;
            this.txtCdProduto.Name = "txtCdProduto";
            this.txtCdProduto.Size = new System.Drawing.Size(110, 20);
            this.txtCdProduto.TabIndex = 12;
            this.txtCdProduto.Leave += new System.EventHandler(this.txtCdProduto_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Código Produto";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(127, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Descrição Produto";
            // 
            // txtDsProduto
            // 
            this.txtDsProduto.Enabled = false;
            this.txtDsProduto.Location = new System.Drawing.Point(130, 37);
            this.txtDsProduto.Name = "txtDsProduto";
            this.txtDsProduto.Size = new System.Drawing.Size(387, 20);
            this.txtDsProduto.TabIndex = 14;
            // 
            // btnCadProduto
            // 
            this.btnCadProduto.Location = new System.Drawing.Point(523, 36);
            this.btnCadProduto.Name = "btnCadProduto";
            this.btnCadProduto.Size = new System.Drawing.Size(25, 21);
            this.btnCadProduto.TabIndex = 15;
            this.btnCadProduto.Text = "...";
            this.btnCadProduto.UseVisualStyleBackColor = true;
            this.btnCadProduto.Click += new System.EventHandler(this.btnCadFornecedor_Click);
            // 
            // cdtSaldoProduto
            // 
            this.cdtSaldoProduto.Location = new System.Drawing.Point(12, 83);
            this.cdtSaldoProduto.Name = "cdtSaldoProduto";
            this.cdtSaldoProduto.Size = new System.Drawing.Size(110, 20);
            this.cdtSaldoProduto.TabIndex = 16;
            this.cdtSaldoProduto.Value = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Data Saldo";
            // 
            // txtQtdProduto
            // 
            this.txtQtdProduto.Location = new System.Drawing.Point(130, 83);
            this.txtQtdProduto.Name = "txtQtdProduto";
            this.txtQtdProduto.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtQtdProduto.Size = new System.Drawing.Size(100, 20);
            this.txtQtdProduto.TabIndex = 18;
            this.txtQtdProduto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(127, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Qtde Produto";
            // 
            // txtVlBaseIcms
            // 
            this.txtVlBaseIcms.Location = new System.Drawing.Point(236, 83);
            this.txtVlBaseIcms.Name = "txtVlBaseIcms";
            this.txtVlBaseIcms.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVlBaseIcms.Size = new System.Drawing.Size(100, 20);
            this.txtVlBaseIcms.TabIndex = 20;
            this.txtVlBaseIcms.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtVlOpPropria
            // 
            this.txtVlOpPropria.Location = new System.Drawing.Point(342, 83);
            this.txtVlOpPropria.Name = "txtVlOpPropria";
            this.txtVlOpPropria.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVlOpPropria.Size = new System.Drawing.Size(100, 20);
            this.txtVlOpPropria.TabIndex = 21;
            this.txtVlOpPropria.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(233, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Vl. Base Icms";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(339, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Vl. Base Op. Própria";
            // 
            // txtVlAliqProduto
            // 
            this.txtVlAliqProduto.Location = new System.Drawing.Point(448, 83);
            this.txtVlAliqProduto.Name = "txtVlAliqProduto";
            this.txtVlAliqProduto.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVlAliqProduto.Size = new System.Drawing.Size(100, 20);
            this.txtVlAliqProduto.TabIndex = 24;
            this.txtVlAliqProduto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(447, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Vl. Aliq. Produto";
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(471, 194);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 2;
            this.txtId.Value = 0;
            this.txtId.Visible = false;
            // 
            // FrmSaldoInicial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(791, 470);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSaldoInicial";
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabPage tabTodos;
        private System.Windows.Forms.TabPage tabCdProduto;
        private System.Windows.Forms.DataGridView dgvPesquisa;
        private System.Windows.Forms.Label lblTodosRegistros;
        private System.Windows.Forms.Label label1;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdProdutoPesquisa;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdProduto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsProduto;
        private QualeNiaPrimeComponentes.componentes.SpButton btnCadProduto;
        private System.Windows.Forms.Label label4;
        private QualeNiaPrimeComponentes.componentes.SpDate cdtSaldoProduto;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtQtdProduto;
        private System.Windows.Forms.Label label5;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtVlOpPropria;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtVlBaseIcms;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtVlAliqProduto;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtId;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn cd_produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ds_produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtd_produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn vlr_base_icms;
        private System.Windows.Forms.DataGridViewTextBoxColumn vlr_base_op_propria;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_base_qtd;
    }
}

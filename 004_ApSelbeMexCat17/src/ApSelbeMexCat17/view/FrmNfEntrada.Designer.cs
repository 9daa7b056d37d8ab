namespace ApSelbeMexCat17.view
{
    partial class FrmNfEntrada
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNfEntrada));
            this.dgvMestre = new System.Windows.Forms.DataGridView();
            this.id_nf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrNota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idForCli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.forCli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_itens = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetalhesPesquisa = new System.Windows.Forms.DataGridView();
            this.id_nf_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idForCliPes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdProdutoPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dsProdutoPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cfopPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCfop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtdProdutoPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vlBaseCStPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vlBaseOpPro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colp_op_qtd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabNrNf = new System.Windows.Forms.TabPage();
            this.txtNrNfPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label1 = new System.Windows.Forms.Label();
            this.tabFornecedor = new System.Windows.Forms.TabPage();
            this.cmbFornecedorPesquisa = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvDetalhesCadastro = new System.Windows.Forms.DataGridView();
            this.label20 = new System.Windows.Forms.Label();
            this.txtVlBaseCalcSt = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.label19 = new System.Windows.Forms.Label();
            this.txtVlBaseOpProp = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCfop = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.txtQtdProduto = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.btnCadProduto = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.label12 = new System.Windows.Forms.Label();
            this.txtUf = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtMunicipio = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.cmbCdFornecedor = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.cdtEmissao = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.btnCadFornecedor = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtInscEstadual = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtCnpj = new QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCnpj();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbFornecedor = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNrNf = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSerie = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label3 = new System.Windows.Forms.Label();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.tabProduto = new System.Windows.Forms.TabPage();
            this.txtCdProdutoPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCdProduto = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtDsProduto = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.tabCfop = new System.Windows.Forms.TabPage();
            this.cmbCfopPesquisa = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.lblDsCfop = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idForCliCad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCfopPes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vlBaseCalcOp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabGenerico.SuspendLayout();
            this.tabPesquisa.SuspendLayout();
            this.tabCadastro.SuspendLayout();
            this.pnlPesquisa.SuspendLayout();
            this.gpbPeriodos.SuspendLayout();
            this.gpbFiltros.SuspendLayout();
            this.bcPesquisa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGrids)).BeginInit();
            this.splitContainerGrids.Panel1.SuspendLayout();
            this.splitContainerGrids.Panel2.SuspendLayout();
            this.splitContainerGrids.SuspendLayout();
            this.pnlNfItens.SuspendLayout();
            this.pnlNf.SuspendLayout();
            this.pnlCadastro.SuspendLayout();
            this.pnlButonsItens.SuspendLayout();
            this.gpbMestre.SuspendLayout();
            this.gpbDetalhes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMestre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesPesquisa)).BeginInit();
            this.tabTodos.SuspendLayout();
            this.tabNrNf.SuspendLayout();
            this.tabFornecedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesCadastro)).BeginInit();
            this.tabProduto.SuspendLayout();
            this.tabCfop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenuGenerico
            // 
            this.pnlMenuGenerico.TabIndex = 0;
            // 
            // btnFechar
            // 
            this.btnFechar.TabIndex = 5;
            // 
            // btnExcluirMestre
            // 
            this.btnExcluirMestre.TabIndex = 4;
            // 
            // btnCancelarMestre
            // 
            this.btnCancelarMestre.TabIndex = 3;
            // 
            // btnSalvarMestre
            // 
            this.btnSalvarMestre.TabIndex = 2;
            // 
            // btnAlterarMestre
            // 
            this.btnAlterarMestre.TabIndex = 1;
            // 
            // btnIncluirMestre
            // 
            this.btnIncluirMestre.TabIndex = 0;
            // 
            // tabGenerico
            // 
            this.tabGenerico.Size = new System.Drawing.Size(914, 425);
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.Size = new System.Drawing.Size(906, 399);
            // 
            // tabCadastro
            // 
            this.tabCadastro.Size = new System.Drawing.Size(906, 399);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Nº NF",
            "Fornecedor",
            "Produto",
            "Cfop"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabNrNf);
            this.bcPesquisa.Controls.Add(this.tabFornecedor);
            this.bcPesquisa.Controls.Add(this.tabProduto);
            this.bcPesquisa.Controls.Add(this.tabCfop);
            // 
            // splitContainerGrids
            // 
            // 
            // splitContainerGrids.Panel1
            // 
            this.splitContainerGrids.Panel1.Controls.Add(this.dgvMestre);
            // 
            // splitContainerGrids.Panel2
            // 
            this.splitContainerGrids.Panel2.Controls.Add(this.dgvDetalhesPesquisa);
            this.splitContainerGrids.Size = new System.Drawing.Size(900, 285);
            this.splitContainerGrids.SplitterDistance = 117;
            // 
            // pnlNfItens
            // 
            this.pnlNfItens.Location = new System.Drawing.Point(0, 109);
            this.pnlNfItens.Size = new System.Drawing.Size(900, 145);
            this.pnlNfItens.TabIndex = 1;
            // 
            // pnlNf
            // 
            this.pnlNf.Size = new System.Drawing.Size(900, 109);
            this.pnlNf.TabIndex = 0;
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Controls.Add(this.dgvDetalhesCadastro);
            this.pnlCadastro.Size = new System.Drawing.Size(900, 393);
            this.pnlCadastro.Controls.SetChildIndex(this.pnlNf, 0);
            this.pnlCadastro.Controls.SetChildIndex(this.pnlNfItens, 0);
            this.pnlCadastro.Controls.SetChildIndex(this.dgvDetalhesCadastro, 0);
            // 
            // btnIncluirDetalhes
            // 
            this.btnIncluirDetalhes.TabIndex = 0;
            // 
            // btnExcluirDetalhes
            // 
            this.btnExcluirDetalhes.TabIndex = 4;
            // 
            // btnAlterarDetalhes
            // 
            this.btnAlterarDetalhes.TabIndex = 1;
            // 
            // btnCancelarDetalhes
            // 
            this.btnCancelarDetalhes.TabIndex = 3;
            // 
            // btnSalvarDetalhes
            // 
            this.btnSalvarDetalhes.TabIndex = 2;
            // 
            // pnlButonsItens
            // 
            this.pnlButonsItens.Size = new System.Drawing.Size(900, 42);
            this.pnlButonsItens.TabIndex = 0;
            // 
            // gpbMestre
            // 
            this.gpbMestre.Controls.Add(this.txtId);
            this.gpbMestre.Controls.Add(this.txtUf);
            this.gpbMestre.Controls.Add(this.txtMunicipio);
            this.gpbMestre.Controls.Add(this.cmbCdFornecedor);
            this.gpbMestre.Controls.Add(this.cdtEmissao);
            this.gpbMestre.Controls.Add(this.btnCadFornecedor);
            this.gpbMestre.Controls.Add(this.label11);
            this.gpbMestre.Controls.Add(this.label10);
            this.gpbMestre.Controls.Add(this.label9);
            this.gpbMestre.Controls.Add(this.txtInscEstadual);
            this.gpbMestre.Controls.Add(this.txtCnpj);
            this.gpbMestre.Controls.Add(this.label8);
            this.gpbMestre.Controls.Add(this.cmbFornecedor);
            this.gpbMestre.Controls.Add(this.label7);
            this.gpbMestre.Controls.Add(this.label6);
            this.gpbMestre.Controls.Add(this.label5);
            this.gpbMestre.Controls.Add(this.txtNrNf);
            this.gpbMestre.Controls.Add(this.label4);
            this.gpbMestre.Controls.Add(this.txtSerie);
            this.gpbMestre.Controls.Add(this.label3);
            this.gpbMestre.Location = new System.Drawing.Point(5, 2);
            this.gpbMestre.Size = new System.Drawing.Size(722, 101);
            this.gpbMestre.Text = " Dados da Nota Fiscal ";
            // 
            // gpbDetalhes
            // 
            this.gpbDetalhes.Controls.Add(this.txtDsProduto);
            this.gpbDetalhes.Controls.Add(this.txtCdProduto);
            this.gpbDetalhes.Controls.Add(this.label20);
            this.gpbDetalhes.Controls.Add(this.txtVlBaseCalcSt);
            this.gpbDetalhes.Controls.Add(this.label19);
            this.gpbDetalhes.Controls.Add(this.txtVlBaseOpProp);
            this.gpbDetalhes.Controls.Add(this.label16);
            this.gpbDetalhes.Controls.Add(this.label14);
            this.gpbDetalhes.Controls.Add(this.label13);
            this.gpbDetalhes.Controls.Add(this.cmbCfop);
            this.gpbDetalhes.Controls.Add(this.txtQtdProduto);
            this.gpbDetalhes.Controls.Add(this.btnCadProduto);
            this.gpbDetalhes.Controls.Add(this.label12);
            this.gpbDetalhes.Location = new System.Drawing.Point(5, 43);
            this.gpbDetalhes.Size = new System.Drawing.Size(722, 97);
            this.gpbDetalhes.TabIndex = 1;
            this.gpbDetalhes.Text = " Dados dos Itens da Nota Fiscal ";
            // 
            // dgvMestre
            // 
            this.dgvMestre.AllowUserToAddRows = false;
            this.dgvMestre.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMestre.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMestre.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_nf,
            this.serie,
            this.nrNota,
            this.dtEmissao,
            this.idForCli,
            this.forCli,
            this.col_itens});
            this.dgvMestre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMestre.Location = new System.Drawing.Point(0, 0);
            this.dgvMestre.Name = "dgvMestre";
            this.dgvMestre.RowHeadersVisible = false;
            this.dgvMestre.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMestre.Size = new System.Drawing.Size(900, 117);
            this.dgvMestre.TabIndex = 1;
            this.dgvMestre.SelectionChanged += new System.EventHandler(this.dgvNf_SelectionChanged);
            this.dgvMestre.DoubleClick += new System.EventHandler(this.dgvMestre_DoubleClick);
            // 
            // id_nf
            // 
            this.id_nf.HeaderText = "id";
            this.id_nf.Name = "id_nf";
            this.id_nf.ReadOnly = true;
            this.id_nf.Visible = false;
            // 
            // serie
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.serie.DefaultCellStyle = dataGridViewCellStyle1;
            this.serie.HeaderText = "SÉRIE";
            this.serie.Name = "serie";
            this.serie.ReadOnly = true;
            // 
            // nrNota
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.nrNota.DefaultCellStyle = dataGridViewCellStyle2;
            this.nrNota.HeaderText = "Nº NOTA";
            this.nrNota.Name = "nrNota";
            this.nrNota.ReadOnly = true;
            // 
            // dtEmissao
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtEmissao.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtEmissao.HeaderText = "EMISSÃO";
            this.dtEmissao.Name = "dtEmissao";
            this.dtEmissao.ReadOnly = true;
            // 
            // idForCli
            // 
            this.idForCli.HeaderText = "IdForCli";
            this.idForCli.Name = "idForCli";
            this.idForCli.ReadOnly = true;
            this.idForCli.Visible = false;
            // 
            // forCli
            // 
            this.forCli.FillWeight = 400F;
            this.forCli.HeaderText = "FORNECEDOR";
            this.forCli.Name = "forCli";
            this.forCli.ReadOnly = true;
            // 
            // col_itens
            // 
            this.col_itens.HeaderText = "ITENS";
            this.col_itens.Name = "col_itens";
            this.col_itens.Visible = false;
            // 
            // dgvDetalhesPesquisa
            // 
            this.dgvDetalhesPesquisa.AllowUserToAddRows = false;
            this.dgvDetalhesPesquisa.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetalhesPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalhesPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_nf_item,
            this.idForCliPes,
            this.cdProdutoPesq,
            this.dsProdutoPesq,
            this.cfopPesq,
            this.idCfop,
            this.qtdProdutoPesq,
            this.vlBaseCStPesq,
            this.vlBaseOpPro,
            this.colp_op_qtd});
            this.dgvDetalhesPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetalhesPesquisa.Location = new System.Drawing.Point(0, 0);
            this.dgvDetalhesPesquisa.Name = "dgvDetalhesPesquisa";
            this.dgvDetalhesPesquisa.RowHeadersVisible = false;
            this.dgvDetalhesPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetalhesPesquisa.Size = new System.Drawing.Size(900, 164);
            this.dgvDetalhesPesquisa.TabIndex = 1;
            this.dgvDetalhesPesquisa.DoubleClick += new System.EventHandler(this.dgvDetalhesPesquisa_DoubleClick);
            // 
            // id_nf_item
            // 
            this.id_nf_item.HeaderText = "id";
            this.id_nf_item.Name = "id_nf_item";
            this.id_nf_item.ReadOnly = true;
            this.id_nf_item.Visible = false;
            // 
            // idForCliPes
            // 
            this.idForCliPes.HeaderText = "IdForCli";
            this.idForCliPes.Name = "idForCliPes";
            this.idForCliPes.ReadOnly = true;
            this.idForCliPes.Visible = false;
            // 
            // cdProdutoPesq
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cdProdutoPesq.DefaultCellStyle = dataGridViewCellStyle4;
            this.cdProdutoPesq.HeaderText = "CÓDIGO";
            this.cdProdutoPesq.Name = "cdProdutoPesq";
            this.cdProdutoPesq.ReadOnly = true;
            // 
            // dsProdutoPesq
            // 
            this.dsProdutoPesq.FillWeight = 250F;
            this.dsProdutoPesq.HeaderText = "DESCRIÇÃO";
            this.dsProdutoPesq.Name = "dsProdutoPesq";
            this.dsProdutoPesq.ReadOnly = true;
            // 
            // cfopPesq
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cfopPesq.DefaultCellStyle = dataGridViewCellStyle5;
            this.cfopPesq.FillWeight = 70F;
            this.cfopPesq.HeaderText = "CFOP";
            this.cfopPesq.Name = "cfopPesq";
            this.cfopPesq.ReadOnly = true;
            // 
            // idCfop
            // 
            this.idCfop.HeaderText = "IdCfop";
            this.idCfop.Name = "idCfop";
            this.idCfop.ReadOnly = true;
            this.idCfop.Visible = false;
            // 
            // qtdProdutoPesq
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qtdProdutoPesq.DefaultCellStyle = dataGridViewCellStyle6;
            this.qtdProdutoPesq.FillWeight = 90F;
            this.qtdProdutoPesq.HeaderText = "QTDE.";
            this.qtdProdutoPesq.Name = "qtdProdutoPesq";
            this.qtdProdutoPesq.ReadOnly = true;
            // 
            // vlBaseCStPesq
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vlBaseCStPesq.DefaultCellStyle = dataGridViewCellStyle7;
            this.vlBaseCStPesq.HeaderText = "VL. BASE ST.";
            this.vlBaseCStPesq.Name = "vlBaseCStPesq";
            this.vlBaseCStPesq.ReadOnly = true;
            // 
            // vlBaseOpPro
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vlBaseOpPro.DefaultCellStyle = dataGridViewCellStyle8;
            this.vlBaseOpPro.HeaderText = "VL. BASE OP.";
            this.vlBaseOpPro.Name = "vlBaseOpPro";
            this.vlBaseOpPro.ReadOnly = true;
            // 
            // colp_op_qtd
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colp_op_qtd.DefaultCellStyle = dataGridViewCellStyle9;
            this.colp_op_qtd.HeaderText = "(VL. OP/QTDE.)";
            this.colp_op_qtd.Name = "colp_op_qtd";
            // 
            // tabTodos
            // 
            this.tabTodos.Controls.Add(this.lblTodosRegistros);
            this.tabTodos.Location = new System.Drawing.Point(4, 22);
            this.tabTodos.Name = "tabTodos";
            this.tabTodos.Padding = new System.Windows.Forms.Padding(3);
            this.tabTodos.Size = new System.Drawing.Size(546, 69);
            this.tabTodos.TabIndex = 0;
            this.tabTodos.Text = "Todos";
            this.tabTodos.UseVisualStyleBackColor = true;
            // 
            // lblTodosRegistros
            // 
            this.lblTodosRegistros.AutoSize = true;
            this.lblTodosRegistros.Location = new System.Drawing.Point(6, 27);
            this.lblTodosRegistros.Name = "lblTodosRegistros";
            this.lblTodosRegistros.Size = new System.Drawing.Size(0, 13);
            this.lblTodosRegistros.TabIndex = 0;
            // 
            // tabNrNf
            // 
            this.tabNrNf.Controls.Add(this.txtNrNfPesquisa);
            this.tabNrNf.Controls.Add(this.label1);
            this.tabNrNf.Location = new System.Drawing.Point(4, 22);
            this.tabNrNf.Name = "tabNrNf";
            this.tabNrNf.Padding = new System.Windows.Forms.Padding(3);
            this.tabNrNf.Size = new System.Drawing.Size(546, 69);
            this.tabNrNf.TabIndex = 1;
            this.tabNrNf.Text = "Nº NF";
            this.tabNrNf.UseVisualStyleBackColor = true;
            // 
            // txtNrNfPesquisa
            // 
            this.txtNrNfPesquisa.BackColor = System.Drawing.Color.White;
            this.txtNrNfPesquisa.Location = new System.Drawing.Point(54, 24);
            this.txtNrNfPesquisa.Name = "txtNrNfPesquisa";
            this.txtNrNfPesquisa.Size = new System.Drawing.Size(116, 20);
            this.txtNrNfPesquisa.TabIndex = 3;
            this.txtNrNfPesquisa.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nº NF";
            // 
            // tabFornecedor
            // 
            this.tabFornecedor.Controls.Add(this.cmbFornecedorPesquisa);
            this.tabFornecedor.Controls.Add(this.label2);
            this.tabFornecedor.Location = new System.Drawing.Point(4, 22);
            this.tabFornecedor.Name = "tabFornecedor";
            this.tabFornecedor.Padding = new System.Windows.Forms.Padding(3);
            this.tabFornecedor.Size = new System.Drawing.Size(546, 69);
            this.tabFornecedor.TabIndex = 2;
            this.tabFornecedor.Text = "Fornecedor";
            this.tabFornecedor.UseVisualStyleBackColor = true;
            // 
            // cmbFornecedorPesquisa
            // 
            this.cmbFornecedorPesquisa.BackColor = System.Drawing.Color.White;
            this.cmbFornecedorPesquisa.FormattingEnabled = true;
            this.cmbFornecedorPesquisa.Location = new System.Drawing.Point(73, 24);
            this.cmbFornecedorPesquisa.Name = "cmbFornecedorPesquisa";
            this.cmbFornecedorPesquisa.Size = new System.Drawing.Size(467, 21);
            this.cmbFornecedorPesquisa.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Fornecedor";
            // 
            // dgvDetalhesCadastro
            // 
            this.dgvDetalhesCadastro.AllowUserToAddRows = false;
            this.dgvDetalhesCadastro.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetalhesCadastro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalhesCadastro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.idForCliCad,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn2,
            this.idCfopPes,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.vlBaseCalcOp});
            this.dgvDetalhesCadastro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetalhesCadastro.Location = new System.Drawing.Point(0, 254);
            this.dgvDetalhesCadastro.Name = "dgvDetalhesCadastro";
            this.dgvDetalhesCadastro.RowHeadersVisible = false;
            this.dgvDetalhesCadastro.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetalhesCadastro.Size = new System.Drawing.Size(900, 139);
            this.dgvDetalhesCadastro.TabIndex = 0;
            this.dgvDetalhesCadastro.SelectionChanged += new System.EventHandler(this.dgvDetalhesCadastro_SelectionChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(229, 56);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 13);
            this.label20.TabIndex = 65;
            this.label20.Text = "Vl. Base Calc. ST";
            // 
            // txtVlBaseCalcSt
            // 
            this.txtVlBaseCalcSt.AccessibleName = "vl_base_calc_st";
            this.txtVlBaseCalcSt.Location = new System.Drawing.Point(232, 71);
            this.txtVlBaseCalcSt.Name = "txtVlBaseCalcSt";
            this.txtVlBaseCalcSt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVlBaseCalcSt.Size = new System.Drawing.Size(116, 20);
            this.txtVlBaseCalcSt.TabIndex = 4;
            this.txtVlBaseCalcSt.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(351, 56);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "Vl. Base Op. Própia";
            // 
            // txtVlBaseOpProp
            // 
            this.txtVlBaseOpProp.AccessibleName = "vl_base_op_propria";
            this.txtVlBaseOpProp.Location = new System.Drawing.Point(354, 71);
            this.txtVlBaseOpProp.Name = "txtVlBaseOpProp";
            this.txtVlBaseOpProp.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVlBaseOpProp.Size = new System.Drawing.Size(120, 20);
            this.txtVlBaseOpProp.TabIndex = 7;
            this.txtVlBaseOpProp.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVlBaseOpProp.Leave += new System.EventHandler(this.txtVlBaseOpProp_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(8, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 13);
            this.label16.TabIndex = 61;
            this.label16.Text = "Cfop";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(108, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Qtd. Produto";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(108, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 13);
            this.label13.TabIndex = 59;
            this.label13.Text = "Descrição Produto";
            // 
            // cmbCfop
            // 
            this.cmbCfop.AccessibleName = "id_cfop";
            this.cmbCfop.FormattingEnabled = true;
            this.cmbCfop.Location = new System.Drawing.Point(11, 70);
            this.cmbCfop.Name = "cmbCfop";
            this.cmbCfop.Size = new System.Drawing.Size(95, 21);
            this.cmbCfop.TabIndex = 2;
            // 
            // txtQtdProduto
            // 
            this.txtQtdProduto.AccessibleName = "qtd_produto";
            this.txtQtdProduto.Location = new System.Drawing.Point(110, 71);
            this.txtQtdProduto.Name = "txtQtdProduto";
            this.txtQtdProduto.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtQtdProduto.Size = new System.Drawing.Size(116, 20);
            this.txtQtdProduto.TabIndex = 3;
            this.txtQtdProduto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnCadProduto
            // 
            this.btnCadProduto.Location = new System.Drawing.Point(596, 31);
            this.btnCadProduto.Name = "btnCadProduto";
            this.btnCadProduto.Size = new System.Drawing.Size(25, 21);
            this.btnCadProduto.TabIndex = 7;
            this.btnCadProduto.Text = "...";
            this.btnCadProduto.UseVisualStyleBackColor = true;
            this.btnCadProduto.Click += new System.EventHandler(this.btnCadProduto_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(8, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 13);
            this.label12.TabIndex = 58;
            this.label12.Text = "Cód. Produto";
            // 
            // txtUf
            // 
            this.txtUf.Enabled = false;
            this.txtUf.Location = new System.Drawing.Point(184, 74);
            this.txtUf.Name = "txtUf";
            this.txtUf.Size = new System.Drawing.Size(75, 20);
            this.txtUf.TabIndex = 6;
            // 
            // txtMunicipio
            // 
            this.txtMunicipio.Enabled = false;
            this.txtMunicipio.Location = new System.Drawing.Point(11, 74);
            this.txtMunicipio.Name = "txtMunicipio";
            this.txtMunicipio.Size = new System.Drawing.Size(167, 20);
            this.txtMunicipio.TabIndex = 5;
            // 
            // cmbCdFornecedor
            // 
            this.cmbCdFornecedor.AccessibleName = "cd_for_cli";
            this.cmbCdFornecedor.FormattingEnabled = true;
            this.cmbCdFornecedor.Location = new System.Drawing.Point(265, 32);
            this.cmbCdFornecedor.Name = "cmbCdFornecedor";
            this.cmbCdFornecedor.Size = new System.Drawing.Size(118, 21);
            this.cmbCdFornecedor.TabIndex = 3;
            this.cmbCdFornecedor.SelectedIndexChanged += new System.EventHandler(this.cmbCdFornecedor_SelectedIndexChanged);
            this.cmbCdFornecedor.DragLeave += new System.EventHandler(this.cmbCdFornecedor_DragLeave);
            // 
            // cdtEmissao
            // 
            this.cdtEmissao.AccessibleName = "dt_emissao";
            this.cdtEmissao.Location = new System.Drawing.Point(11, 33);
            this.cdtEmissao.Name = "cdtEmissao";
            this.cdtEmissao.Size = new System.Drawing.Size(118, 20);
            this.cdtEmissao.TabIndex = 0;
            this.cdtEmissao.Value = null;
            // 
            // btnCadFornecedor
            // 
            this.btnCadFornecedor.Location = new System.Drawing.Point(681, 34);
            this.btnCadFornecedor.Name = "btnCadFornecedor";
            this.btnCadFornecedor.Size = new System.Drawing.Size(25, 21);
            this.btnCadFornecedor.TabIndex = 5;
            this.btnCadFornecedor.Text = "...";
            this.btnCadFornecedor.UseVisualStyleBackColor = true;
            this.btnCadFornecedor.Click += new System.EventHandler(this.btnCadFornecedor_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(266, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 13);
            this.label11.TabIndex = 46;
            this.label11.Text = "Cód. Fornecedor";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(386, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 45;
            this.label10.Text = "Insc. Estadual";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(262, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 44;
            this.label9.Text = "CNPJ";
            // 
            // txtInscEstadual
            // 
            this.txtInscEstadual.Enabled = false;
            this.txtInscEstadual.Location = new System.Drawing.Point(389, 74);
            this.txtInscEstadual.Name = "txtInscEstadual";
            this.txtInscEstadual.Size = new System.Drawing.Size(118, 20);
            this.txtInscEstadual.TabIndex = 8;
            // 
            // txtCnpj
            // 
            this.txtCnpj.Enabled = false;
            this.txtCnpj.Location = new System.Drawing.Point(265, 74);
            this.txtCnpj.Mask = "00.000.000/0000-99";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.PromptChar = ' ';
            this.txtCnpj.Size = new System.Drawing.Size(118, 20);
            this.txtCnpj.TabIndex = 7;
            this.txtCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(386, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 43;
            this.label8.Text = "Fornecedor";
            // 
            // cmbFornecedor
            // 
            this.cmbFornecedor.FormattingEnabled = true;
            this.cmbFornecedor.Location = new System.Drawing.Point(389, 34);
            this.cmbFornecedor.Name = "cmbFornecedor";
            this.cmbFornecedor.Size = new System.Drawing.Size(290, 21);
            this.cmbFornecedor.TabIndex = 4;
            this.cmbFornecedor.SelectedIndexChanged += new System.EventHandler(this.cmbFornecedor_SelectedIndexChanged);
            this.cmbFornecedor.Leave += new System.EventHandler(this.cmbFornecedor_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(8, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Município";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(181, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "UF";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(184, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "Nº NF";
            // 
            // txtNrNf
            // 
            this.txtNrNf.AccessibleName = "nr_nota";
            this.txtNrNf.Location = new System.Drawing.Point(184, 34);
            this.txtNrNf.Name = "txtNrNf";
            this.txtNrNf.Size = new System.Drawing.Size(75, 20);
            this.txtNrNf.TabIndex = 2;
            this.txtNrNf.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(132, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "Série";
            // 
            // txtSerie
            // 
            this.txtSerie.AccessibleName = "serie";
            this.txtSerie.Location = new System.Drawing.Point(135, 34);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(43, 20);
            this.txtSerie.TabIndex = 1;
            this.txtSerie.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(8, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Data Emissão";
            // 
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(606, 74);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 47;
            this.txtId.Visible = false;
            // 
            // tabProduto
            // 
            this.tabProduto.Controls.Add(this.txtCdProdutoPesquisa);
            this.tabProduto.Controls.Add(this.label15);
            this.tabProduto.Location = new System.Drawing.Point(4, 22);
            this.tabProduto.Name = "tabProduto";
            this.tabProduto.Padding = new System.Windows.Forms.Padding(3);
            this.tabProduto.Size = new System.Drawing.Size(546, 69);
            this.tabProduto.TabIndex = 3;
            this.tabProduto.Text = "Produto";
            this.tabProduto.UseVisualStyleBackColor = true;
            // 
            // txtCdProdutoPesquisa
            // 
            this.txtCdProdutoPesquisa.BackColor = System.Drawing.Color.White;
            this.txtCdProdutoPesquisa.Location = new System.Drawing.Point(81, 24);
            this.txtCdProdutoPesquisa.MaxLength = 14;
            this.txtCdProdutoPesquisa.Name = "txtCdProdutoPesquisa";
            this.txtCdProdutoPesquisa.Size = new System.Drawing.Size(128, 20);
            this.txtCdProdutoPesquisa.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "Cód. Produto";
            // 
            // txtCdProduto
            // 
            this.txtCdProduto.Location = new System.Drawing.Point(11, 31);
            this.txtCdProduto.MaxLength = 14;
            this.txtCdProduto.Name = "txtCdProduto";
            this.txtCdProduto.Size = new System.Drawing.Size(95, 20);
            this.txtCdProduto.TabIndex = 0;
            this.txtCdProduto.Leave += new System.EventHandler(this.txtCdProduto_Leave);
            // 
            // txtDsProduto
            // 
            this.txtDsProduto.Enabled = false;
            this.txtDsProduto.Location = new System.Drawing.Point(111, 31);
            this.txtDsProduto.Name = "txtDsProduto";
            this.txtDsProduto.Size = new System.Drawing.Size(479, 20);
            this.txtDsProduto.TabIndex = 1;
            // 
            // tabCfop
            // 
            this.tabCfop.Controls.Add(this.cmbCfopPesquisa);
            this.tabCfop.Controls.Add(this.lblDsCfop);
            this.tabCfop.Controls.Add(this.label21);
            this.tabCfop.Location = new System.Drawing.Point(4, 22);
            this.tabCfop.Name = "tabCfop";
            this.tabCfop.Padding = new System.Windows.Forms.Padding(3);
            this.tabCfop.Size = new System.Drawing.Size(546, 69);
            this.tabCfop.TabIndex = 4;
            this.tabCfop.Text = "Cfop";
            this.tabCfop.UseVisualStyleBackColor = true;
            // 
            // cmbCfopPesquisa
            // 
            this.cmbCfopPesquisa.AccessibleName = "cd_for_cli";
            this.cmbCfopPesquisa.FormattingEnabled = true;
            this.cmbCfopPesquisa.Location = new System.Drawing.Point(51, 28);
            this.cmbCfopPesquisa.Name = "cmbCfopPesquisa";
            this.cmbCfopPesquisa.Size = new System.Drawing.Size(95, 21);
            this.cmbCfopPesquisa.TabIndex = 65;
            this.cmbCfopPesquisa.SelectedIndexChanged += new System.EventHandler(this.cmbCfopPesquisa_SelectedIndexChanged);
            // 
            // lblDsCfop
            // 
            this.lblDsCfop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDsCfop.Location = new System.Drawing.Point(152, 17);
            this.lblDsCfop.Name = "lblDsCfop";
            this.lblDsCfop.Size = new System.Drawing.Size(388, 40);
            this.lblDsCfop.TabIndex = 64;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(16, 31);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 63;
            this.label21.Text = "Cfop";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn1.HeaderText = "id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // idForCliCad
            // 
            this.idForCliCad.HeaderText = "idForCli";
            this.idForCliCad.Name = "idForCliCad";
            this.idForCliCad.ReadOnly = true;
            this.idForCliCad.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn3.HeaderText = "CÓDIGO";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 250F;
            this.dataGridViewTextBoxColumn4.HeaderText = "DESCRIÇÃO";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn2.FillWeight = 70F;
            this.dataGridViewTextBoxColumn2.HeaderText = "CFOP";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // idCfopPes
            // 
            this.idCfopPes.HeaderText = "IdCfop";
            this.idCfopPes.Name = "idCfopPes";
            this.idCfopPes.ReadOnly = true;
            this.idCfopPes.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn5.FillWeight = 90F;
            this.dataGridViewTextBoxColumn5.HeaderText = "QTDE.";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn6.HeaderText = "VL. BASE ST";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // vlBaseCalcOp
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vlBaseCalcOp.DefaultCellStyle = dataGridViewCellStyle15;
            this.vlBaseCalcOp.HeaderText = "VL. BASE OP.";
            this.vlBaseCalcOp.Name = "vlBaseCalcOp";
            this.vlBaseCalcOp.ReadOnly = true;
            // 
            // FrmNfEntrada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(914, 545);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNfEntrada";
            this.Shown += new System.EventHandler(this.FrmNfEntrada_Shown);
            this.tabGenerico.ResumeLayout(false);
            this.tabPesquisa.ResumeLayout(false);
            this.tabPesquisa.PerformLayout();
            this.tabCadastro.ResumeLayout(false);
            this.pnlPesquisa.ResumeLayout(false);
            this.gpbPeriodos.ResumeLayout(false);
            this.gpbPeriodos.PerformLayout();
            this.gpbFiltros.ResumeLayout(false);
            this.bcPesquisa.ResumeLayout(false);
            this.splitContainerGrids.Panel1.ResumeLayout(false);
            this.splitContainerGrids.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGrids)).EndInit();
            this.splitContainerGrids.ResumeLayout(false);
            this.pnlNfItens.ResumeLayout(false);
            this.pnlNf.ResumeLayout(false);
            this.pnlCadastro.ResumeLayout(false);
            this.pnlButonsItens.ResumeLayout(false);
            this.gpbMestre.ResumeLayout(false);
            this.gpbMestre.PerformLayout();
            this.gpbDetalhes.ResumeLayout(false);
            this.gpbDetalhes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMestre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesPesquisa)).EndInit();
            this.tabTodos.ResumeLayout(false);
            this.tabTodos.PerformLayout();
            this.tabNrNf.ResumeLayout(false);
            this.tabNrNf.PerformLayout();
            this.tabFornecedor.ResumeLayout(false);
            this.tabFornecedor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesCadastro)).EndInit();
            this.tabProduto.ResumeLayout(false);
            this.tabProduto.PerformLayout();
            this.tabCfop.ResumeLayout(false);
            this.tabCfop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMestre;
        private System.Windows.Forms.DataGridView dgvDetalhesPesquisa;
        private System.Windows.Forms.TabPage tabTodos;
        private System.Windows.Forms.TabPage tabNrNf;
        private System.Windows.Forms.TabPage tabFornecedor;
        private System.Windows.Forms.Label label1;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbFornecedorPesquisa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTodosRegistros;
        private System.Windows.Forms.DataGridView dgvDetalhesCadastro;
        private System.Windows.Forms.Label label20;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtVlBaseCalcSt;
        private System.Windows.Forms.Label label19;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtVlBaseOpProp;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbCfop;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtQtdProduto;
        private QualeNiaPrimeComponentes.componentes.SpButton btnCadProduto;
        private System.Windows.Forms.Label label12;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtUf;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtMunicipio;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbCdFornecedor;
        private QualeNiaPrimeComponentes.componentes.SpDate cdtEmissao;
        private QualeNiaPrimeComponentes.componentes.SpButton btnCadFornecedor;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtInscEstadual;
        private QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCnpj txtCnpj;
        private System.Windows.Forms.Label label8;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbFornecedor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrNf;
        private System.Windows.Forms.Label label4;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtSerie;
        private System.Windows.Forms.Label label3;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtId;
        public QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrNfPesquisa;
        private System.Windows.Forms.TabPage tabProduto;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdProdutoPesquisa;
        private System.Windows.Forms.Label label15;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdProduto;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsProduto;
        private System.Windows.Forms.TabPage tabCfop;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblDsCfop;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbCfopPesquisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_nf;
        private System.Windows.Forms.DataGridViewTextBoxColumn serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrNota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn idForCli;
        private System.Windows.Forms.DataGridViewTextBoxColumn forCli;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_itens;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_nf_item;
        private System.Windows.Forms.DataGridViewTextBoxColumn idForCliPes;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdProdutoPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn dsProdutoPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfopPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCfop;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtdProdutoPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn vlBaseCStPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn vlBaseOpPro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colp_op_qtd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idForCliCad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCfopPes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn vlBaseCalcOp;
    }
}

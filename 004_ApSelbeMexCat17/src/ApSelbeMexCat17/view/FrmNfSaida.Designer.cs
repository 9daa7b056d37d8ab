namespace ApSelbeMexCat17.view
{
    partial class FrmNfSaida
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNfSaida));
            this.tabTodos = new System.Windows.Forms.TabPage();
            this.lblTodosRegistros = new System.Windows.Forms.Label();
            this.tabNrNF = new System.Windows.Forms.TabPage();
            this.txtNrNfPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label1 = new System.Windows.Forms.Label();
            this.tabCliente = new System.Windows.Forms.TabPage();
            this.cmbFornecedorPesquisa = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvMestre = new System.Windows.Forms.DataGridView();
            this.id_nf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrNota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idForCli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.forCli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_especie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_id_reducaoZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetalhesPesquisa = new System.Windows.Forms.DataGridView();
            this.id_nf_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idForCliPes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdProdutoPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dsProdutoPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cfopPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCfop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtdProdutoPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vlBaseCStPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vlAliqIcmsPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vlIcmsPesq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetalhesCadastro = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idForCliCad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCfopPes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtId = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtUf = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtMunicipio = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.cmbCdCliente = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.btnCadFornecedor = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtInscEstadual = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtCnpj = new QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCnpj();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbCliente = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNrNf = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSerie = new QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric();
            this.label3 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtVlBaseCalcSt = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCfop = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.txtQtdProduto = new QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal();
            this.btnCadProduto = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.label12 = new System.Windows.Forms.Label();
            this.cdtEmissao = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.tabProduto = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCdProdutoPesquisa = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtDsProduto = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.txtCdProduto = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.tabCfop = new System.Windows.Forms.TabPage();
            this.cmbCfopPesquisa = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.lblDsCfop = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbEspecie = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbReducaoZ = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.lblReducaoZ = new System.Windows.Forms.Label();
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
            this.tabTodos.SuspendLayout();
            this.tabNrNF.SuspendLayout();
            this.tabCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMestre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesPesquisa)).BeginInit();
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
            this.tabGenerico.Size = new System.Drawing.Size(914, 434);
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.Size = new System.Drawing.Size(906, 408);
            // 
            // tabCadastro
            // 
            this.tabCadastro.Size = new System.Drawing.Size(906, 408);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Todos",
            "Nº NF",
            "Cliente",
            "Produto",
            "Cfop"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTodos);
            this.bcPesquisa.Controls.Add(this.tabNrNF);
            this.bcPesquisa.Controls.Add(this.tabCliente);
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
            this.splitContainerGrids.Size = new System.Drawing.Size(900, 294);
            this.splitContainerGrids.SplitterDistance = 119;
            // 
            // pnlNfItens
            // 
            this.pnlNfItens.Location = new System.Drawing.Point(0, 106);
            this.pnlNfItens.Size = new System.Drawing.Size(900, 148);
            // 
            // pnlNf
            // 
            this.pnlNf.Size = new System.Drawing.Size(900, 106);
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.Controls.Add(this.dgvDetalhesCadastro);
            this.pnlCadastro.Size = new System.Drawing.Size(900, 402);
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
            this.pnlButonsItens.TabIndex = 0;
            // 
            // gpbMestre
            // 
            this.gpbMestre.Controls.Add(this.lblReducaoZ);
            this.gpbMestre.Controls.Add(this.cmbReducaoZ);
            this.gpbMestre.Controls.Add(this.label17);
            this.gpbMestre.Controls.Add(this.cmbEspecie);
            this.gpbMestre.Controls.Add(this.cdtEmissao);
            this.gpbMestre.Controls.Add(this.txtId);
            this.gpbMestre.Controls.Add(this.txtUf);
            this.gpbMestre.Controls.Add(this.txtMunicipio);
            this.gpbMestre.Controls.Add(this.cmbCdCliente);
            this.gpbMestre.Controls.Add(this.btnCadFornecedor);
            this.gpbMestre.Controls.Add(this.label11);
            this.gpbMestre.Controls.Add(this.label10);
            this.gpbMestre.Controls.Add(this.label9);
            this.gpbMestre.Controls.Add(this.txtInscEstadual);
            this.gpbMestre.Controls.Add(this.txtCnpj);
            this.gpbMestre.Controls.Add(this.label8);
            this.gpbMestre.Controls.Add(this.cmbCliente);
            this.gpbMestre.Controls.Add(this.label7);
            this.gpbMestre.Controls.Add(this.label6);
            this.gpbMestre.Controls.Add(this.label5);
            this.gpbMestre.Controls.Add(this.txtNrNf);
            this.gpbMestre.Controls.Add(this.label4);
            this.gpbMestre.Controls.Add(this.txtSerie);
            this.gpbMestre.Controls.Add(this.label3);
            this.gpbMestre.Location = new System.Drawing.Point(5, 2);
            this.gpbMestre.Size = new System.Drawing.Size(719, 98);
            this.gpbMestre.Text = " Dados da Nota Fiscal ";
            // 
            // gpbDetalhes
            // 
            this.gpbDetalhes.Controls.Add(this.txtDsProduto);
            this.gpbDetalhes.Controls.Add(this.txtCdProduto);
            this.gpbDetalhes.Controls.Add(this.label20);
            this.gpbDetalhes.Controls.Add(this.txtVlBaseCalcSt);
            this.gpbDetalhes.Controls.Add(this.label16);
            this.gpbDetalhes.Controls.Add(this.label14);
            this.gpbDetalhes.Controls.Add(this.label13);
            this.gpbDetalhes.Controls.Add(this.cmbCfop);
            this.gpbDetalhes.Controls.Add(this.txtQtdProduto);
            this.gpbDetalhes.Controls.Add(this.btnCadProduto);
            this.gpbDetalhes.Controls.Add(this.label12);
            this.gpbDetalhes.Location = new System.Drawing.Point(5, 44);
            this.gpbDetalhes.Size = new System.Drawing.Size(719, 98);
            this.gpbDetalhes.TabIndex = 0;
            this.gpbDetalhes.Text = " Dados dos Itens da Nota Fiscal ";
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
            this.lblTodosRegistros.TabIndex = 1;
            // 
            // tabNrNF
            // 
            this.tabNrNF.Controls.Add(this.txtNrNfPesquisa);
            this.tabNrNF.Controls.Add(this.label1);
            this.tabNrNF.Location = new System.Drawing.Point(4, 22);
            this.tabNrNF.Name = "tabNrNF";
            this.tabNrNF.Padding = new System.Windows.Forms.Padding(3);
            this.tabNrNF.Size = new System.Drawing.Size(546, 69);
            this.tabNrNF.TabIndex = 1;
            this.tabNrNF.Text = "Nº NF";
            this.tabNrNF.UseVisualStyleBackColor = true;
            // 
            // txtNrNfPesquisa
            // 
            this.txtNrNfPesquisa.BackColor = System.Drawing.Color.White;
            this.txtNrNfPesquisa.Location = new System.Drawing.Point(51, 24);
            this.txtNrNfPesquisa.Name = "txtNrNfPesquisa";
            this.txtNrNfPesquisa.Size = new System.Drawing.Size(116, 20);
            this.txtNrNfPesquisa.TabIndex = 5;
            this.txtNrNfPesquisa.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Nº NF";
            // 
            // tabCliente
            // 
            this.tabCliente.Controls.Add(this.cmbFornecedorPesquisa);
            this.tabCliente.Controls.Add(this.label2);
            this.tabCliente.Location = new System.Drawing.Point(4, 22);
            this.tabCliente.Name = "tabCliente";
            this.tabCliente.Padding = new System.Windows.Forms.Padding(3);
            this.tabCliente.Size = new System.Drawing.Size(546, 69);
            this.tabCliente.TabIndex = 2;
            this.tabCliente.Text = "Cliente";
            this.tabCliente.UseVisualStyleBackColor = true;
            // 
            // cmbFornecedorPesquisa
            // 
            this.cmbFornecedorPesquisa.BackColor = System.Drawing.Color.White;
            this.cmbFornecedorPesquisa.FormattingEnabled = true;
            this.cmbFornecedorPesquisa.Location = new System.Drawing.Point(51, 24);
            this.cmbFornecedorPesquisa.Name = "cmbFornecedorPesquisa";
            this.cmbFornecedorPesquisa.Size = new System.Drawing.Size(489, 21);
            this.cmbFornecedorPesquisa.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Cliente";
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
            this.col_especie,
            this.col_id_reducaoZ});
            this.dgvMestre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMestre.Location = new System.Drawing.Point(0, 0);
            this.dgvMestre.Name = "dgvMestre";
            this.dgvMestre.RowHeadersVisible = false;
            this.dgvMestre.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMestre.Size = new System.Drawing.Size(900, 119);
            this.dgvMestre.TabIndex = 2;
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
            // col_especie
            // 
            this.col_especie.HeaderText = "ESPÉCIE";
            this.col_especie.Name = "col_especie";
            this.col_especie.ReadOnly = true;
            this.col_especie.Visible = false;
            // 
            // col_id_reducaoZ
            // 
            this.col_id_reducaoZ.HeaderText = "REDUÇÃO Z";
            this.col_id_reducaoZ.Name = "col_id_reducaoZ";
            this.col_id_reducaoZ.ReadOnly = true;
            this.col_id_reducaoZ.Visible = false;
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
            this.vlAliqIcmsPesq,
            this.vlIcmsPesq});
            this.dgvDetalhesPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetalhesPesquisa.Location = new System.Drawing.Point(0, 0);
            this.dgvDetalhesPesquisa.Name = "dgvDetalhesPesquisa";
            this.dgvDetalhesPesquisa.RowHeadersVisible = false;
            this.dgvDetalhesPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetalhesPesquisa.Size = new System.Drawing.Size(900, 171);
            this.dgvDetalhesPesquisa.TabIndex = 2;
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
            this.vlBaseCStPesq.HeaderText = "VL. BASE ST";
            this.vlBaseCStPesq.Name = "vlBaseCStPesq";
            this.vlBaseCStPesq.ReadOnly = true;
            // 
            // vlAliqIcmsPesq
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vlAliqIcmsPesq.DefaultCellStyle = dataGridViewCellStyle8;
            this.vlAliqIcmsPesq.HeaderText = "VL. ALIQ. ICMS";
            this.vlAliqIcmsPesq.Name = "vlAliqIcmsPesq";
            this.vlAliqIcmsPesq.ReadOnly = true;
            // 
            // vlIcmsPesq
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.vlIcmsPesq.DefaultCellStyle = dataGridViewCellStyle9;
            this.vlIcmsPesq.FillWeight = 90F;
            this.vlIcmsPesq.HeaderText = "VL. ICMS";
            this.vlIcmsPesq.Name = "vlIcmsPesq";
            this.vlIcmsPesq.ReadOnly = true;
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
            this.dataGridViewTextBoxColumn6});
            this.dgvDetalhesCadastro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetalhesCadastro.Location = new System.Drawing.Point(0, 254);
            this.dgvDetalhesCadastro.Name = "dgvDetalhesCadastro";
            this.dgvDetalhesCadastro.RowHeadersVisible = false;
            this.dgvDetalhesCadastro.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetalhesCadastro.Size = new System.Drawing.Size(900, 148);
            this.dgvDetalhesCadastro.TabIndex = 5;
            this.dgvDetalhesCadastro.SelectionChanged += new System.EventHandler(this.dgvDetalhesCadastro_SelectionChanged);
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
            // txtId
            // 
            this.txtId.Enabled = false;
            this.txtId.Location = new System.Drawing.Point(448, 9);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 67;
            this.txtId.Visible = false;
            // 
            // txtUf
            // 
            this.txtUf.Enabled = false;
            this.txtUf.Location = new System.Drawing.Point(179, 72);
            this.txtUf.Name = "txtUf";
            this.txtUf.Size = new System.Drawing.Size(75, 20);
            this.txtUf.TabIndex = 6;
            // 
            // txtMunicipio
            // 
            this.txtMunicipio.Enabled = false;
            this.txtMunicipio.Location = new System.Drawing.Point(6, 72);
            this.txtMunicipio.Name = "txtMunicipio";
            this.txtMunicipio.Size = new System.Drawing.Size(167, 20);
            this.txtMunicipio.TabIndex = 5;
            // 
            // cmbCdCliente
            // 
            this.cmbCdCliente.AccessibleName = "cd_for_cli";
            this.cmbCdCliente.FormattingEnabled = true;
            this.cmbCdCliente.Location = new System.Drawing.Point(260, 30);
            this.cmbCdCliente.Name = "cmbCdCliente";
            this.cmbCdCliente.Size = new System.Drawing.Size(118, 21);
            this.cmbCdCliente.TabIndex = 3;
            this.cmbCdCliente.SelectedIndexChanged += new System.EventHandler(this.cmbCdCliente_SelectedIndexChanged);
            this.cmbCdCliente.DragLeave += new System.EventHandler(this.cmbCdCliente_DragLeave);
            // 
            // btnCadFornecedor
            // 
            this.btnCadFornecedor.Location = new System.Drawing.Point(678, 29);
            this.btnCadFornecedor.Name = "btnCadFornecedor";
            this.btnCadFornecedor.Size = new System.Drawing.Size(25, 21);
            this.btnCadFornecedor.TabIndex = 53;
            this.btnCadFornecedor.Text = "...";
            this.btnCadFornecedor.UseVisualStyleBackColor = true;
            this.btnCadFornecedor.Click += new System.EventHandler(this.btnCadFornecedor_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(261, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 13);
            this.label11.TabIndex = 66;
            this.label11.Text = "Cód. Cliente";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(381, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 65;
            this.label10.Text = "Insc. Estadual";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(257, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 64;
            this.label9.Text = "CNPJ";
            // 
            // txtInscEstadual
            // 
            this.txtInscEstadual.Enabled = false;
            this.txtInscEstadual.Location = new System.Drawing.Point(384, 72);
            this.txtInscEstadual.Name = "txtInscEstadual";
            this.txtInscEstadual.Size = new System.Drawing.Size(118, 20);
            this.txtInscEstadual.TabIndex = 8;
            // 
            // txtCnpj
            // 
            this.txtCnpj.Enabled = false;
            this.txtCnpj.Location = new System.Drawing.Point(260, 72);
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
            this.label8.Location = new System.Drawing.Point(381, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 63;
            this.label8.Text = "Cliente";
            // 
            // cmbCliente
            // 
            this.cmbCliente.FormattingEnabled = true;
            this.cmbCliente.Location = new System.Drawing.Point(384, 29);
            this.cmbCliente.Name = "cmbCliente";
            this.cmbCliente.Size = new System.Drawing.Size(288, 21);
            this.cmbCliente.TabIndex = 4;
            this.cmbCliente.SelectedIndexChanged += new System.EventHandler(this.cmbCliente_SelectedIndexChanged);
            this.cmbCliente.DragLeave += new System.EventHandler(this.cmbCliente_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(3, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 62;
            this.label7.Text = "Município";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(176, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 13);
            this.label6.TabIndex = 61;
            this.label6.Text = "UF";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(179, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 60;
            this.label5.Text = "Nº NF";
            // 
            // txtNrNf
            // 
            this.txtNrNf.AccessibleName = "nr_nota";
            this.txtNrNf.Location = new System.Drawing.Point(179, 32);
            this.txtNrNf.Name = "txtNrNf";
            this.txtNrNf.Size = new System.Drawing.Size(75, 20);
            this.txtNrNf.TabIndex = 2;
            this.txtNrNf.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(127, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 59;
            this.label4.Text = "Série";
            // 
            // txtSerie
            // 
            this.txtSerie.AccessibleName = "serie";
            this.txtSerie.Location = new System.Drawing.Point(130, 32);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(43, 20);
            this.txtSerie.TabIndex = 1;
            this.txtSerie.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(3, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "Data Emissão";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(224, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 13);
            this.label20.TabIndex = 82;
            this.label20.Text = "Vl. Base Calc. ST";
            // 
            // txtVlBaseCalcSt
            // 
            this.txtVlBaseCalcSt.AccessibleName = "vl_base_calc_st";
            this.txtVlBaseCalcSt.Location = new System.Drawing.Point(227, 72);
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
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(3, 57);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 13);
            this.label16.TabIndex = 79;
            this.label16.Text = "Cfop";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(103, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 13);
            this.label14.TabIndex = 78;
            this.label14.Text = "Qtd. Produto";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(103, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 13);
            this.label13.TabIndex = 77;
            this.label13.Text = "Descrição Produto";
            // 
            // cmbCfop
            // 
            this.cmbCfop.AccessibleName = "id_cfop";
            this.cmbCfop.FormattingEnabled = true;
            this.cmbCfop.Location = new System.Drawing.Point(6, 71);
            this.cmbCfop.Name = "cmbCfop";
            this.cmbCfop.Size = new System.Drawing.Size(95, 21);
            this.cmbCfop.TabIndex = 2;
            // 
            // txtQtdProduto
            // 
            this.txtQtdProduto.AccessibleName = "qtd_produto";
            this.txtQtdProduto.Location = new System.Drawing.Point(105, 72);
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
            this.btnCadProduto.Location = new System.Drawing.Point(591, 30);
            this.btnCadProduto.Name = "btnCadProduto";
            this.btnCadProduto.Size = new System.Drawing.Size(25, 21);
            this.btnCadProduto.TabIndex = 8;
            this.btnCadProduto.Text = "...";
            this.btnCadProduto.UseVisualStyleBackColor = true;
            this.btnCadProduto.Click += new System.EventHandler(this.btnCadProduto_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(3, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 13);
            this.label12.TabIndex = 76;
            this.label12.Text = "Cód. Produto";
            // 
            // cdtEmissao
            // 
            this.cdtEmissao.AccessibleName = "dt_emissao";
            this.cdtEmissao.Location = new System.Drawing.Point(6, 33);
            this.cdtEmissao.Name = "cdtEmissao";
            this.cdtEmissao.Size = new System.Drawing.Size(118, 20);
            this.cdtEmissao.TabIndex = 0;
            this.cdtEmissao.Value = null;
            // 
            // tabProduto
            // 
            this.tabProduto.Controls.Add(this.label15);
            this.tabProduto.Controls.Add(this.txtCdProdutoPesquisa);
            this.tabProduto.Location = new System.Drawing.Point(4, 22);
            this.tabProduto.Name = "tabProduto";
            this.tabProduto.Padding = new System.Windows.Forms.Padding(3);
            this.tabProduto.Size = new System.Drawing.Size(546, 69);
            this.tabProduto.TabIndex = 3;
            this.tabProduto.Text = "Produto";
            this.tabProduto.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Cód. Produto";
            // 
            // txtCdProdutoPesquisa
            // 
            this.txtCdProdutoPesquisa.BackColor = System.Drawing.Color.White;
            this.txtCdProdutoPesquisa.Location = new System.Drawing.Point(81, 28);
            this.txtCdProdutoPesquisa.MaxLength = 14;
            this.txtCdProdutoPesquisa.Name = "txtCdProdutoPesquisa";
            this.txtCdProdutoPesquisa.Size = new System.Drawing.Size(123, 20);
            this.txtCdProdutoPesquisa.TabIndex = 7;
            // 
            // txtDsProduto
            // 
            this.txtDsProduto.Enabled = false;
            this.txtDsProduto.Location = new System.Drawing.Point(105, 30);
            this.txtDsProduto.Name = "txtDsProduto";
            this.txtDsProduto.Size = new System.Drawing.Size(480, 20);
            this.txtDsProduto.TabIndex = 1;
            // 
            // txtCdProduto
            // 
            this.txtCdProduto.Location = new System.Drawing.Point(6, 31);
            this.txtCdProduto.MaxLength = 14;
            this.txtCdProduto.Name = "txtCdProduto";
            this.txtCdProduto.Size = new System.Drawing.Size(95, 20);
            this.txtCdProduto.TabIndex = 0;
            this.txtCdProduto.Leave += new System.EventHandler(this.txtCdProduto_Leave);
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
            this.cmbCfopPesquisa.BackColor = System.Drawing.Color.White;
            this.cmbCfopPesquisa.FormattingEnabled = true;
            this.cmbCfopPesquisa.Location = new System.Drawing.Point(46, 25);
            this.cmbCfopPesquisa.Name = "cmbCfopPesquisa";
            this.cmbCfopPesquisa.Size = new System.Drawing.Size(95, 21);
            this.cmbCfopPesquisa.TabIndex = 68;
            this.cmbCfopPesquisa.SelectedIndexChanged += new System.EventHandler(this.cmbCfopPesquisa_SelectedIndexChanged);
            // 
            // lblDsCfop
            // 
            this.lblDsCfop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDsCfop.Location = new System.Drawing.Point(147, 14);
            this.lblDsCfop.Name = "lblDsCfop";
            this.lblDsCfop.Size = new System.Drawing.Size(388, 40);
            this.lblDsCfop.TabIndex = 67;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(11, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 66;
            this.label21.Text = "Cfop";
            // 
            // cmbEspecie
            // 
            this.cmbEspecie.AccessibleName = "cd_for_cli";
            this.cmbEspecie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEspecie.FormattingEnabled = true;
            this.cmbEspecie.Location = new System.Drawing.Point(508, 72);
            this.cmbEspecie.Name = "cmbEspecie";
            this.cmbEspecie.Size = new System.Drawing.Size(91, 21);
            this.cmbEspecie.TabIndex = 68;
            this.cmbEspecie.SelectedIndexChanged += new System.EventHandler(this.cmbEspecie_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(505, 56);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 13);
            this.label17.TabIndex = 69;
            this.label17.Text = "Especie";
            // 
            // cmbReducaoZ
            // 
            this.cmbReducaoZ.FormattingEnabled = true;
            this.cmbReducaoZ.Location = new System.Drawing.Point(605, 71);
            this.cmbReducaoZ.Name = "cmbReducaoZ";
            this.cmbReducaoZ.Size = new System.Drawing.Size(98, 21);
            this.cmbReducaoZ.TabIndex = 70;
            // 
            // lblReducaoZ
            // 
            this.lblReducaoZ.AutoSize = true;
            this.lblReducaoZ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblReducaoZ.Location = new System.Drawing.Point(602, 55);
            this.lblReducaoZ.Name = "lblReducaoZ";
            this.lblReducaoZ.Size = new System.Drawing.Size(101, 13);
            this.lblReducaoZ.TabIndex = 71;
            this.lblReducaoZ.Text = "Número Redução Z";
            // 
            // FrmNfSaida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(914, 554);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNfSaida";
            this.Shown += new System.EventHandler(this.FrmNfSaida_Shown);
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
            this.tabTodos.ResumeLayout(false);
            this.tabTodos.PerformLayout();
            this.tabNrNF.ResumeLayout(false);
            this.tabNrNF.PerformLayout();
            this.tabCliente.ResumeLayout(false);
            this.tabCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMestre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesPesquisa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesCadastro)).EndInit();
            this.tabProduto.ResumeLayout(false);
            this.tabProduto.PerformLayout();
            this.tabCfop.ResumeLayout(false);
            this.tabCfop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabTodos;
        private System.Windows.Forms.TabPage tabNrNF;
        private System.Windows.Forms.TabPage tabCliente;
        private System.Windows.Forms.Label lblTodosRegistros;
        private System.Windows.Forms.Label label1;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbFornecedorPesquisa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvMestre;
        private System.Windows.Forms.DataGridView dgvDetalhesPesquisa;
        private System.Windows.Forms.DataGridView dgvDetalhesCadastro;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtId;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtUf;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtMunicipio;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbCdCliente;
        private QualeNiaPrimeComponentes.componentes.SpButton btnCadFornecedor;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtInscEstadual;
        private QualeNiaPrimeComponentes.componentes.SpMaskedTextBoxCnpj txtCnpj;
        private System.Windows.Forms.Label label8;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbCliente;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrNf;
        private System.Windows.Forms.Label label4;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtSerie;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtVlBaseCalcSt;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbCfop;
        private QualeNiaPrimeComponentes.componentes.SpTextBoxDecimal txtQtdProduto;
        private QualeNiaPrimeComponentes.componentes.SpButton btnCadProduto;
        private System.Windows.Forms.Label label12;
        private QualeNiaPrimeComponentes.componentes.SpDate cdtEmissao;
        public QualeNiaPrimeComponentes.componentes.SpTextBoxNumeric txtNrNfPesquisa;
        private System.Windows.Forms.TabPage tabProduto;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdProdutoPesquisa;
        private System.Windows.Forms.Label label15;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtDsProduto;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtCdProduto;
        private System.Windows.Forms.TabPage tabCfop;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbCfopPesquisa;
        private System.Windows.Forms.Label lblDsCfop;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label17;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbEspecie;
        private System.Windows.Forms.Label lblReducaoZ;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbReducaoZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_nf;
        private System.Windows.Forms.DataGridViewTextBoxColumn serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrNota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn idForCli;
        private System.Windows.Forms.DataGridViewTextBoxColumn forCli;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_especie;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_reducaoZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_nf_item;
        private System.Windows.Forms.DataGridViewTextBoxColumn idForCliPes;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdProdutoPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn dsProdutoPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfopPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCfop;
        private System.Windows.Forms.DataGridViewTextBoxColumn qtdProdutoPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn vlBaseCStPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn vlAliqIcmsPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn vlIcmsPesq;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idForCliCad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCfopPes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    }
}

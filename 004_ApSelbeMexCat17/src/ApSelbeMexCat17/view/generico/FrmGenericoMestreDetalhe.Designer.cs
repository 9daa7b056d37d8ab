namespace ApSelbeMexCat17.view.generico
{
    partial class FrmGenericoMestreDetalhe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGenericoMestreDetalhe));
            this.pnlMenuGenerico = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFechar = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.pnlFechar = new System.Windows.Forms.Panel();
            this.btnExcluirMestre = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.pnlExluir = new System.Windows.Forms.Panel();
            this.btnCancelarMestre = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.pnlCancelar = new System.Windows.Forms.Panel();
            this.btnSalvarMestre = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.pnlSalvar = new System.Windows.Forms.Panel();
            this.btnAlterarMestre = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.pnlAlterar = new System.Windows.Forms.Panel();
            this.btnIncluirMestre = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.pnlIncluir = new System.Windows.Forms.Panel();
            this.tabGenerico = new System.Windows.Forms.TabControl();
            this.tabCadastro = new System.Windows.Forms.TabPage();
            this.pnlCadastro = new System.Windows.Forms.Panel();
            this.pnlNfItens = new System.Windows.Forms.Panel();
            this.gpbDetalhes = new System.Windows.Forms.GroupBox();
            this.pnlButonsItens = new System.Windows.Forms.Panel();
            this.btnIncluirDetalhes = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnExcluirDetalhes = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnAlterarDetalhes = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnCancelarDetalhes = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.btnSalvarDetalhes = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.pnlNf = new System.Windows.Forms.Panel();
            this.gpbMestre = new System.Windows.Forms.GroupBox();
            this.tabPesquisa = new System.Windows.Forms.TabPage();
            this.splitContainerGrids = new System.Windows.Forms.SplitContainer();
            this.pnlPesquisa = new System.Windows.Forms.Panel();
            this.gpbPeriodos = new System.Windows.Forms.GroupBox();
            this.rdbMesPeriodo = new System.Windows.Forms.RadioButton();
            this.rdbAnoPeriodo = new System.Windows.Forms.RadioButton();
            this.rdbTodos = new System.Windows.Forms.RadioButton();
            this.btnPesquisa = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.gpbFiltros = new System.Windows.Forms.GroupBox();
            this.cklbConsulta = new System.Windows.Forms.CheckedListBox();
            this.bcPesquisa = new System.Windows.Forms.TabControl();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblTituloForm = new System.Windows.Forms.Label();
            this.pnlMenuGenerico.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabGenerico.SuspendLayout();
            this.tabCadastro.SuspendLayout();
            this.pnlCadastro.SuspendLayout();
            this.pnlNfItens.SuspendLayout();
            this.pnlButonsItens.SuspendLayout();
            this.pnlNf.SuspendLayout();
            this.tabPesquisa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGrids)).BeginInit();
            this.splitContainerGrids.SuspendLayout();
            this.pnlPesquisa.SuspendLayout();
            this.gpbPeriodos.SuspendLayout();
            this.gpbFiltros.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenuGenerico
            // 
            this.pnlMenuGenerico.AutoSize = true;
            this.pnlMenuGenerico.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenuGenerico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMenuGenerico.Controls.Add(this.panel1);
            this.pnlMenuGenerico.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenuGenerico.Location = new System.Drawing.Point(0, 37);
            this.pnlMenuGenerico.Name = "pnlMenuGenerico";
            this.pnlMenuGenerico.Size = new System.Drawing.Size(914, 83);
            this.pnlMenuGenerico.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnFechar);
            this.panel1.Controls.Add(this.pnlFechar);
            this.panel1.Controls.Add(this.btnExcluirMestre);
            this.panel1.Controls.Add(this.pnlExluir);
            this.panel1.Controls.Add(this.btnCancelarMestre);
            this.panel1.Controls.Add(this.pnlCancelar);
            this.panel1.Controls.Add(this.btnSalvarMestre);
            this.panel1.Controls.Add(this.pnlSalvar);
            this.panel1.Controls.Add(this.btnAlterarMestre);
            this.panel1.Controls.Add(this.pnlAlterar);
            this.panel1.Controls.Add(this.btnIncluirMestre);
            this.panel1.Controls.Add(this.pnlIncluir);
            this.panel1.Location = new System.Drawing.Point(1, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 56);
            this.panel1.TabIndex = 11;
            // 
            // btnFechar
            // 
            this.btnFechar.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFechar.Image = global::ApSelbeMexCat17.Properties.Resources.Fechar;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFechar.Location = new System.Drawing.Point(319, 0);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(59, 56);
            this.btnFechar.TabIndex = 22;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pnlFechar
            // 
            this.pnlFechar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFechar.Location = new System.Drawing.Point(315, 0);
            this.pnlFechar.Name = "pnlFechar";
            this.pnlFechar.Size = new System.Drawing.Size(4, 56);
            this.pnlFechar.TabIndex = 21;
            // 
            // btnExcluirMestre
            // 
            this.btnExcluirMestre.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExcluirMestre.Image = global::ApSelbeMexCat17.Properties.Resources.Excluir;
            this.btnExcluirMestre.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExcluirMestre.Location = new System.Drawing.Point(256, 0);
            this.btnExcluirMestre.Name = "btnExcluirMestre";
            this.btnExcluirMestre.Size = new System.Drawing.Size(59, 56);
            this.btnExcluirMestre.TabIndex = 20;
            this.btnExcluirMestre.Text = "Excluir";
            this.btnExcluirMestre.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExcluirMestre.UseVisualStyleBackColor = true;
            this.btnExcluirMestre.Click += new System.EventHandler(this.btnExcluirMestre_Click);
            // 
            // pnlExluir
            // 
            this.pnlExluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExluir.Location = new System.Drawing.Point(252, 0);
            this.pnlExluir.Name = "pnlExluir";
            this.pnlExluir.Size = new System.Drawing.Size(4, 56);
            this.pnlExluir.TabIndex = 19;
            // 
            // btnCancelarMestre
            // 
            this.btnCancelarMestre.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancelarMestre.Image = global::ApSelbeMexCat17.Properties.Resources.Cancelar;
            this.btnCancelarMestre.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancelarMestre.Location = new System.Drawing.Point(193, 0);
            this.btnCancelarMestre.Name = "btnCancelarMestre";
            this.btnCancelarMestre.Size = new System.Drawing.Size(59, 56);
            this.btnCancelarMestre.TabIndex = 17;
            this.btnCancelarMestre.Text = "Cancelar";
            this.btnCancelarMestre.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCancelarMestre.UseVisualStyleBackColor = true;
            this.btnCancelarMestre.Click += new System.EventHandler(this.btnCancelarMestre_Click);
            // 
            // pnlCancelar
            // 
            this.pnlCancelar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCancelar.Location = new System.Drawing.Point(189, 0);
            this.pnlCancelar.Name = "pnlCancelar";
            this.pnlCancelar.Size = new System.Drawing.Size(4, 56);
            this.pnlCancelar.TabIndex = 16;
            // 
            // btnSalvarMestre
            // 
            this.btnSalvarMestre.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSalvarMestre.Image = global::ApSelbeMexCat17.Properties.Resources.Salvar;
            this.btnSalvarMestre.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalvarMestre.Location = new System.Drawing.Point(130, 0);
            this.btnSalvarMestre.Name = "btnSalvarMestre";
            this.btnSalvarMestre.Size = new System.Drawing.Size(59, 56);
            this.btnSalvarMestre.TabIndex = 15;
            this.btnSalvarMestre.Text = "Salvar";
            this.btnSalvarMestre.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSalvarMestre.UseVisualStyleBackColor = true;
            this.btnSalvarMestre.Click += new System.EventHandler(this.btnSalvarMestre_Click);
            // 
            // pnlSalvar
            // 
            this.pnlSalvar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSalvar.Location = new System.Drawing.Point(126, 0);
            this.pnlSalvar.Name = "pnlSalvar";
            this.pnlSalvar.Size = new System.Drawing.Size(4, 56);
            this.pnlSalvar.TabIndex = 14;
            // 
            // btnAlterarMestre
            // 
            this.btnAlterarMestre.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAlterarMestre.Image = global::ApSelbeMexCat17.Properties.Resources.Alterar;
            this.btnAlterarMestre.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAlterarMestre.Location = new System.Drawing.Point(67, 0);
            this.btnAlterarMestre.Name = "btnAlterarMestre";
            this.btnAlterarMestre.Size = new System.Drawing.Size(59, 56);
            this.btnAlterarMestre.TabIndex = 13;
            this.btnAlterarMestre.Text = "Alterar";
            this.btnAlterarMestre.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAlterarMestre.UseVisualStyleBackColor = true;
            this.btnAlterarMestre.Click += new System.EventHandler(this.btnAlterarMestre_Click);
            // 
            // pnlAlterar
            // 
            this.pnlAlterar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAlterar.Location = new System.Drawing.Point(63, 0);
            this.pnlAlterar.Name = "pnlAlterar";
            this.pnlAlterar.Size = new System.Drawing.Size(4, 56);
            this.pnlAlterar.TabIndex = 12;
            // 
            // btnIncluirMestre
            // 
            this.btnIncluirMestre.BackColor = System.Drawing.SystemColors.Control;
            this.btnIncluirMestre.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnIncluirMestre.Image = global::ApSelbeMexCat17.Properties.Resources.Incluir;
            this.btnIncluirMestre.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIncluirMestre.Location = new System.Drawing.Point(4, 0);
            this.btnIncluirMestre.Name = "btnIncluirMestre";
            this.btnIncluirMestre.Size = new System.Drawing.Size(59, 56);
            this.btnIncluirMestre.TabIndex = 11;
            this.btnIncluirMestre.Text = "Incluir";
            this.btnIncluirMestre.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIncluirMestre.UseVisualStyleBackColor = false;
            this.btnIncluirMestre.Click += new System.EventHandler(this.btnIncluirMestre_Click);
            // 
            // pnlIncluir
            // 
            this.pnlIncluir.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlIncluir.Location = new System.Drawing.Point(0, 0);
            this.pnlIncluir.Name = "pnlIncluir";
            this.pnlIncluir.Size = new System.Drawing.Size(4, 56);
            this.pnlIncluir.TabIndex = 10;
            // 
            // tabGenerico
            // 
            this.tabGenerico.Controls.Add(this.tabPesquisa);
            this.tabGenerico.Controls.Add(this.tabCadastro);
            this.tabGenerico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGenerico.Location = new System.Drawing.Point(0, 120);
            this.tabGenerico.Multiline = true;
            this.tabGenerico.Name = "tabGenerico";
            this.tabGenerico.SelectedIndex = 0;
            this.tabGenerico.Size = new System.Drawing.Size(914, 541);
            this.tabGenerico.TabIndex = 11;
            // 
            // tabCadastro
            // 
            this.tabCadastro.AutoScroll = true;
            this.tabCadastro.BackColor = System.Drawing.Color.Transparent;
            this.tabCadastro.Controls.Add(this.pnlCadastro);
            this.tabCadastro.Location = new System.Drawing.Point(4, 22);
            this.tabCadastro.Name = "tabCadastro";
            this.tabCadastro.Padding = new System.Windows.Forms.Padding(3);
            this.tabCadastro.Size = new System.Drawing.Size(906, 515);
            this.tabCadastro.TabIndex = 1;
            this.tabCadastro.Text = "Cadastro";
            // 
            // pnlCadastro
            // 
            this.pnlCadastro.BackColor = System.Drawing.SystemColors.Window;
            this.pnlCadastro.Controls.Add(this.pnlNfItens);
            this.pnlCadastro.Controls.Add(this.pnlNf);
            this.pnlCadastro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCadastro.Location = new System.Drawing.Point(3, 3);
            this.pnlCadastro.Name = "pnlCadastro";
            this.pnlCadastro.Size = new System.Drawing.Size(900, 509);
            this.pnlCadastro.TabIndex = 0;
            // 
            // pnlNfItens
            // 
            this.pnlNfItens.Controls.Add(this.gpbDetalhes);
            this.pnlNfItens.Controls.Add(this.pnlButonsItens);
            this.pnlNfItens.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNfItens.Location = new System.Drawing.Point(0, 149);
            this.pnlNfItens.Name = "pnlNfItens";
            this.pnlNfItens.Size = new System.Drawing.Size(900, 125);
            this.pnlNfItens.TabIndex = 4;
            // 
            // gpbDetalhes
            // 
            this.gpbDetalhes.Enabled = false;
            this.gpbDetalhes.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gpbDetalhes.Location = new System.Drawing.Point(5, 50);
            this.gpbDetalhes.Name = "gpbDetalhes";
            this.gpbDetalhes.Size = new System.Drawing.Size(884, 69);
            this.gpbDetalhes.TabIndex = 18;
            this.gpbDetalhes.TabStop = false;
            this.gpbDetalhes.Text = " Detalhes ";
            // 
            // pnlButonsItens
            // 
            this.pnlButonsItens.BackColor = System.Drawing.Color.Transparent;
            this.pnlButonsItens.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButonsItens.Controls.Add(this.btnIncluirDetalhes);
            this.pnlButonsItens.Controls.Add(this.btnExcluirDetalhes);
            this.pnlButonsItens.Controls.Add(this.btnAlterarDetalhes);
            this.pnlButonsItens.Controls.Add(this.btnCancelarDetalhes);
            this.pnlButonsItens.Controls.Add(this.btnSalvarDetalhes);
            this.pnlButonsItens.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButonsItens.Location = new System.Drawing.Point(0, 0);
            this.pnlButonsItens.Name = "pnlButonsItens";
            this.pnlButonsItens.Size = new System.Drawing.Size(900, 44);
            this.pnlButonsItens.TabIndex = 17;
            // 
            // btnIncluirDetalhes
            // 
            this.btnIncluirDetalhes.BackColor = System.Drawing.SystemColors.Control;
            this.btnIncluirDetalhes.Image = global::ApSelbeMexCat17.Properties.Resources.Incluir16;
            this.btnIncluirDetalhes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIncluirDetalhes.Location = new System.Drawing.Point(4, 1);
            this.btnIncluirDetalhes.Name = "btnIncluirDetalhes";
            this.btnIncluirDetalhes.Size = new System.Drawing.Size(60, 38);
            this.btnIncluirDetalhes.TabIndex = 17;
            this.btnIncluirDetalhes.Text = "Incluir";
            this.btnIncluirDetalhes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIncluirDetalhes.UseVisualStyleBackColor = false;
            this.btnIncluirDetalhes.Click += new System.EventHandler(this.btnIncluirItem_Click);
            // 
            // btnExcluirDetalhes
            // 
            this.btnExcluirDetalhes.BackColor = System.Drawing.SystemColors.Control;
            this.btnExcluirDetalhes.Image = global::ApSelbeMexCat17.Properties.Resources.Excluir16;
            this.btnExcluirDetalhes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExcluirDetalhes.Location = new System.Drawing.Point(244, 1);
            this.btnExcluirDetalhes.Name = "btnExcluirDetalhes";
            this.btnExcluirDetalhes.Size = new System.Drawing.Size(60, 38);
            this.btnExcluirDetalhes.TabIndex = 21;
            this.btnExcluirDetalhes.Text = "Excluir";
            this.btnExcluirDetalhes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExcluirDetalhes.UseVisualStyleBackColor = false;
            this.btnExcluirDetalhes.Click += new System.EventHandler(this.btnExcluirDetalhes_Click);
            // 
            // btnAlterarDetalhes
            // 
            this.btnAlterarDetalhes.BackColor = System.Drawing.SystemColors.Control;
            this.btnAlterarDetalhes.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarDetalhes.Image")));
            this.btnAlterarDetalhes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAlterarDetalhes.Location = new System.Drawing.Point(64, 1);
            this.btnAlterarDetalhes.Name = "btnAlterarDetalhes";
            this.btnAlterarDetalhes.Size = new System.Drawing.Size(60, 38);
            this.btnAlterarDetalhes.TabIndex = 18;
            this.btnAlterarDetalhes.Text = "Alterar";
            this.btnAlterarDetalhes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAlterarDetalhes.UseVisualStyleBackColor = false;
            this.btnAlterarDetalhes.Click += new System.EventHandler(this.btnAlterarDetalhes_Click);
            // 
            // btnCancelarDetalhes
            // 
            this.btnCancelarDetalhes.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancelarDetalhes.Image = global::ApSelbeMexCat17.Properties.Resources.Cancelar16;
            this.btnCancelarDetalhes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancelarDetalhes.Location = new System.Drawing.Point(184, 1);
            this.btnCancelarDetalhes.Name = "btnCancelarDetalhes";
            this.btnCancelarDetalhes.Size = new System.Drawing.Size(60, 38);
            this.btnCancelarDetalhes.TabIndex = 20;
            this.btnCancelarDetalhes.Text = "Cancelar";
            this.btnCancelarDetalhes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCancelarDetalhes.UseVisualStyleBackColor = false;
            this.btnCancelarDetalhes.Click += new System.EventHandler(this.btnCancelarDetalhes_Click);
            // 
            // btnSalvarDetalhes
            // 
            this.btnSalvarDetalhes.BackColor = System.Drawing.SystemColors.Control;
            this.btnSalvarDetalhes.Image = global::ApSelbeMexCat17.Properties.Resources.Salvar16;
            this.btnSalvarDetalhes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalvarDetalhes.Location = new System.Drawing.Point(124, 1);
            this.btnSalvarDetalhes.Name = "btnSalvarDetalhes";
            this.btnSalvarDetalhes.Size = new System.Drawing.Size(60, 38);
            this.btnSalvarDetalhes.TabIndex = 19;
            this.btnSalvarDetalhes.Text = "Salvar";
            this.btnSalvarDetalhes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSalvarDetalhes.UseVisualStyleBackColor = false;
            this.btnSalvarDetalhes.Click += new System.EventHandler(this.btnSalvarDetalhes_Click);
            // 
            // pnlNf
            // 
            this.pnlNf.Controls.Add(this.gpbMestre);
            this.pnlNf.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNf.Location = new System.Drawing.Point(0, 0);
            this.pnlNf.Name = "pnlNf";
            this.pnlNf.Size = new System.Drawing.Size(900, 149);
            this.pnlNf.TabIndex = 3;
            // 
            // gpbMestre
            // 
            this.gpbMestre.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gpbMestre.Location = new System.Drawing.Point(5, 8);
            this.gpbMestre.Name = "gpbMestre";
            this.gpbMestre.Size = new System.Drawing.Size(884, 135);
            this.gpbMestre.TabIndex = 0;
            this.gpbMestre.TabStop = false;
            this.gpbMestre.Text = " Mestre ";
            // 
            // tabPesquisa
            // 
            this.tabPesquisa.AutoScroll = true;
            this.tabPesquisa.Controls.Add(this.splitContainerGrids);
            this.tabPesquisa.Controls.Add(this.pnlPesquisa);
            this.tabPesquisa.Location = new System.Drawing.Point(4, 22);
            this.tabPesquisa.Name = "tabPesquisa";
            this.tabPesquisa.Padding = new System.Windows.Forms.Padding(3);
            this.tabPesquisa.Size = new System.Drawing.Size(906, 515);
            this.tabPesquisa.TabIndex = 0;
            this.tabPesquisa.Text = "Pesquisa";
            this.tabPesquisa.UseVisualStyleBackColor = true;
            // 
            // splitContainerGrids
            // 
            this.splitContainerGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerGrids.Location = new System.Drawing.Point(3, 111);
            this.splitContainerGrids.Name = "splitContainerGrids";
            this.splitContainerGrids.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerGrids.Size = new System.Drawing.Size(900, 401);
            this.splitContainerGrids.SplitterDistance = 201;
            this.splitContainerGrids.TabIndex = 13;
            // 
            // pnlPesquisa
            // 
            this.pnlPesquisa.AutoSize = true;
            this.pnlPesquisa.BackColor = System.Drawing.Color.Transparent;
            this.pnlPesquisa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPesquisa.Controls.Add(this.gpbPeriodos);
            this.pnlPesquisa.Controls.Add(this.btnPesquisa);
            this.pnlPesquisa.Controls.Add(this.gpbFiltros);
            this.pnlPesquisa.Controls.Add(this.bcPesquisa);
            this.pnlPesquisa.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPesquisa.Location = new System.Drawing.Point(3, 3);
            this.pnlPesquisa.Name = "pnlPesquisa";
            this.pnlPesquisa.Size = new System.Drawing.Size(900, 108);
            this.pnlPesquisa.TabIndex = 12;
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Controls.Add(this.rdbMesPeriodo);
            this.gpbPeriodos.Controls.Add(this.rdbAnoPeriodo);
            this.gpbPeriodos.Controls.Add(this.rdbTodos);
            this.gpbPeriodos.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gpbPeriodos.Location = new System.Drawing.Point(4, 4);
            this.gpbPeriodos.Name = "gpbPeriodos";
            this.gpbPeriodos.Size = new System.Drawing.Size(93, 99);
            this.gpbPeriodos.TabIndex = 11;
            this.gpbPeriodos.TabStop = false;
            this.gpbPeriodos.Text = " Períodos ";
            // 
            // rdbMesPeriodo
            // 
            this.rdbMesPeriodo.AutoSize = true;
            this.rdbMesPeriodo.Checked = true;
            this.rdbMesPeriodo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbMesPeriodo.Location = new System.Drawing.Point(6, 66);
            this.rdbMesPeriodo.Name = "rdbMesPeriodo";
            this.rdbMesPeriodo.Size = new System.Drawing.Size(86, 17);
            this.rdbMesPeriodo.TabIndex = 2;
            this.rdbMesPeriodo.TabStop = true;
            this.rdbMesPeriodo.Text = "Mês Período";
            this.rdbMesPeriodo.UseVisualStyleBackColor = true;
            this.rdbMesPeriodo.CheckedChanged += new System.EventHandler(this.rdbMesPeriodo_CheckedChanged);
            // 
            // rdbAnoPeriodo
            // 
            this.rdbAnoPeriodo.AutoSize = true;
            this.rdbAnoPeriodo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbAnoPeriodo.Location = new System.Drawing.Point(6, 43);
            this.rdbAnoPeriodo.Name = "rdbAnoPeriodo";
            this.rdbAnoPeriodo.Size = new System.Drawing.Size(85, 17);
            this.rdbAnoPeriodo.TabIndex = 1;
            this.rdbAnoPeriodo.Text = "Ano Período";
            this.rdbAnoPeriodo.UseVisualStyleBackColor = true;
            this.rdbAnoPeriodo.CheckedChanged += new System.EventHandler(this.rdbAnoPeriodo_CheckedChanged);
            // 
            // rdbTodos
            // 
            this.rdbTodos.AutoSize = true;
            this.rdbTodos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbTodos.Location = new System.Drawing.Point(6, 20);
            this.rdbTodos.Name = "rdbTodos";
            this.rdbTodos.Size = new System.Drawing.Size(55, 17);
            this.rdbTodos.TabIndex = 0;
            this.rdbTodos.Text = "Todos";
            this.rdbTodos.UseVisualStyleBackColor = true;
            this.rdbTodos.CheckedChanged += new System.EventHandler(this.rdbTodos_CheckedChanged);
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Enabled = false;
            this.btnPesquisa.Image = global::ApSelbeMexCat17.Properties.Resources.Pesquisar;
            this.btnPesquisa.Location = new System.Drawing.Point(846, 33);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(45, 41);
            this.btnPesquisa.TabIndex = 9;
            this.btnPesquisa.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // gpbFiltros
            // 
            this.gpbFiltros.Controls.Add(this.cklbConsulta);
            this.gpbFiltros.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gpbFiltros.Location = new System.Drawing.Point(103, 4);
            this.gpbFiltros.Name = "gpbFiltros";
            this.gpbFiltros.Size = new System.Drawing.Size(177, 99);
            this.gpbFiltros.TabIndex = 8;
            this.gpbFiltros.TabStop = false;
            this.gpbFiltros.Text = " Filtro(s) ";
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.BackColor = System.Drawing.Color.White;
            this.cklbConsulta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cklbConsulta.FormattingEnabled = true;
            this.cklbConsulta.Location = new System.Drawing.Point(3, 19);
            this.cklbConsulta.Name = "cklbConsulta";
            this.cklbConsulta.Size = new System.Drawing.Size(170, 75);
            this.cklbConsulta.TabIndex = 1;
            this.cklbConsulta.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cklbConsulta_ItemCheck);
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.bcPesquisa.Location = new System.Drawing.Point(286, 8);
            this.bcPesquisa.Name = "bcPesquisa";
            this.bcPesquisa.SelectedIndex = 0;
            this.bcPesquisa.Size = new System.Drawing.Size(554, 95);
            this.bcPesquisa.TabIndex = 1;
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(914, 37);
            this.pnlTopo.TabIndex = 84;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTituloForm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTituloForm.Location = new System.Drawing.Point(0, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new System.Drawing.Size(914, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTituloForm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblTituloForm_MouseDoubleClick);
            // 
            // FrmGenericoMestreDetalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(914, 661);
            this.ControlBox = false;
            this.Controls.Add(this.tabGenerico);
            this.Controls.Add(this.pnlMenuGenerico);
            this.Controls.Add(this.pnlTopo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FrmGenericoMestreDetalhe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGenerico_KeyDown);
            this.pnlMenuGenerico.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabGenerico.ResumeLayout(false);
            this.tabCadastro.ResumeLayout(false);
            this.pnlCadastro.ResumeLayout(false);
            this.pnlNfItens.ResumeLayout(false);
            this.pnlButonsItens.ResumeLayout(false);
            this.pnlNf.ResumeLayout(false);
            this.tabPesquisa.ResumeLayout(false);
            this.tabPesquisa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGrids)).EndInit();
            this.splitContainerGrids.ResumeLayout(false);
            this.pnlPesquisa.ResumeLayout(false);
            this.gpbPeriodos.ResumeLayout(false);
            this.gpbPeriodos.PerformLayout();
            this.gpbFiltros.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Panel pnlMenuGenerico;
        private System.Windows.Forms.Panel panel1;
        public QualeNiaPrimeComponentes.componentes.SpButton btnFechar;
        public System.Windows.Forms.Panel pnlFechar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnExcluirMestre;
        public System.Windows.Forms.Panel pnlExluir;
        public QualeNiaPrimeComponentes.componentes.SpButton btnCancelarMestre;
        public System.Windows.Forms.Panel pnlCancelar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnSalvarMestre;
        public System.Windows.Forms.Panel pnlSalvar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnAlterarMestre;
        public System.Windows.Forms.Panel pnlAlterar;
        public QualeNiaPrimeComponentes.componentes.SpButton btnIncluirMestre;
        public System.Windows.Forms.Panel pnlIncluir;
        public System.Windows.Forms.TabControl tabGenerico;
        public System.Windows.Forms.TabPage tabPesquisa;
        public System.Windows.Forms.TabPage tabCadastro;
        public System.Windows.Forms.Panel pnlPesquisa;
        public System.Windows.Forms.GroupBox gpbPeriodos;
        public System.Windows.Forms.RadioButton rdbMesPeriodo;
        public System.Windows.Forms.RadioButton rdbAnoPeriodo;
        public System.Windows.Forms.RadioButton rdbTodos;
        public QualeNiaPrimeComponentes.componentes.SpButton btnPesquisa;
        public System.Windows.Forms.GroupBox gpbFiltros;
        public System.Windows.Forms.CheckedListBox cklbConsulta;
        public System.Windows.Forms.TabControl bcPesquisa;
        public System.Windows.Forms.SplitContainer splitContainerGrids;
        public System.Windows.Forms.Panel pnlNfItens;
        public System.Windows.Forms.Panel pnlNf;
        public System.Windows.Forms.Panel pnlCadastro;
        public QualeNiaPrimeComponentes.componentes.SpButton btnIncluirDetalhes;
        public QualeNiaPrimeComponentes.componentes.SpButton btnExcluirDetalhes;
        public QualeNiaPrimeComponentes.componentes.SpButton btnAlterarDetalhes;
        public QualeNiaPrimeComponentes.componentes.SpButton btnCancelarDetalhes;
        public QualeNiaPrimeComponentes.componentes.SpButton btnSalvarDetalhes;
        public System.Windows.Forms.Panel pnlButonsItens;
        public System.Windows.Forms.GroupBox gpbMestre;
        public System.Windows.Forms.GroupBox gpbDetalhes;
        private System.Windows.Forms.Panel pnlTopo;
        public System.Windows.Forms.Label lblTituloForm;
    }
}

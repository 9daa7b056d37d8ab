namespace ApSelbeMexCat17.view
{
    partial class FrmMain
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

        private void InitializeComponent()
        {
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.mnuPrincipal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSair = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCadastros = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmpresa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUsuario = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuForCli = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProduto = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCfop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEquipamentoEcf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMovimentos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaldoInicial = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNfEntrada = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNfSaida = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReducaoZ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportacoes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportacao = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportacaoExclusao = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalculos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalculo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProdutoNegativos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArquivoMagnetico = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelatorios = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelCfop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelPlanilhaProduto = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelPlanilhaProdutoSemTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelPlanilhaFinal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelCreditoIcmsProprio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelCreditoIcmsProprioFornecedor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegistro = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegistroManual = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.lblLogin = new System.Windows.Forms.Label();
            this.txtLogin = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtSenha = new QualeNiaPrimeComponentes.componentes.SpTextBox();
            this.btnEntrar = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.lblMensagemLogin = new System.Windows.Forms.Label();
            this.pnlPeriodo = new System.Windows.Forms.Panel();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.cmbEmpresa = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.lblMes = new System.Windows.Forms.Label();
            this.cmbMes = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.lblAno = new System.Windows.Forms.Label();
            this.nudAno = new QualeNiaPrimeComponentes.componentes.SpNumericUpDown();
            this.btnSelecionar = new QualeNiaPrimeComponentes.componentes.SpButton();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblUsuario = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblEmpresaPeriodo = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.nudAno)).BeginInit();
            this.SuspendLayout();
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuPrincipal, this.mnuSair });
            this.mnsMain.Name = "mnsMain";
            this.mnuPrincipal.Name = "mnuPrincipal";
            this.mnuPrincipal.Text = "Menu";
            this.mnuPrincipal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuCadastros, this.mnuMovimentos, this.mnuImportacoes, this.mnuCalculos, this.mnuRelatorios, this.mnuRegistro });
            this.mnuSair.Name = "mnuSair";
            this.mnuSair.Text = "Sair";
            this.mnuSair.Image = global::ApSelbeMexCat17.Properties.Resources.Fechar;
            this.mnuSair.Click += new System.EventHandler(this.mnuSair_Click);
            this.mnuCadastros.Text = "Cadastros";
            this.mnuCadastros.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuEmpresa, this.mnuUsuario, this.mnuForCli, this.mnuProduto, this.mnuCfop, this.mnuEquipamentoEcf });
            this.mnuEmpresa.Name = "mnuEmpresa";
            this.mnuEmpresa.Text = "Empresa";
            this.mnuEmpresa.Image = global::ApSelbeMexCat17.Properties.Resources.empresa;
            this.mnuEmpresa.Click += new System.EventHandler(this.mnuEmpresa_Click);
            this.mnuUsuario.Name = "mnuUsuario";
            this.mnuUsuario.Text = "Usuário";
            this.mnuUsuario.Image = global::ApSelbeMexCat17.Properties.Resources.usuario;
            this.mnuUsuario.Click += new System.EventHandler(this.mnuUsuario_Click);
            this.mnuForCli.Name = "mnuForCli";
            this.mnuForCli.Text = "Cliente/Fornecedor";
            this.mnuForCli.Image = global::ApSelbeMexCat17.Properties.Resources.for_cli;
            this.mnuForCli.Click += new System.EventHandler(this.mnuForCli_Click);
            this.mnuProduto.Name = "mnuProduto";
            this.mnuProduto.Text = "Produto";
            this.mnuProduto.Image = global::ApSelbeMexCat17.Properties.Resources.produto;
            this.mnuProduto.Click += new System.EventHandler(this.mnuProduto_Click);
            this.mnuCfop.Name = "mnuCfop";
            this.mnuCfop.Text = "CFOP";
            this.mnuCfop.Image = global::ApSelbeMexCat17.Properties.Resources.cfop;
            this.mnuCfop.Click += new System.EventHandler(this.mnuCfop_Click);
            this.mnuEquipamentoEcf.Name = "mnuEquipamentoEcf";
            this.mnuEquipamentoEcf.Text = "Equipamento ECF";
            this.mnuEquipamentoEcf.Click += new System.EventHandler(this.mnuEquipamentoEcf_Click);
            this.mnuMovimentos.Text = "Movimentos";
            this.mnuMovimentos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSaldoInicial, this.mnuNfEntrada, this.mnuNfSaida, this.mnuReducaoZ });
            this.mnuSaldoInicial.Name = "mnuSaldoInicial";
            this.mnuSaldoInicial.Text = "Saldo Inicial";
            this.mnuSaldoInicial.Click += new System.EventHandler(this.mnuSaldoInicial_Click);
            this.mnuNfEntrada.Name = "mnuNfEntrada";
            this.mnuNfEntrada.Text = "NF Entrada";
            this.mnuNfEntrada.Image = global::ApSelbeMexCat17.Properties.Resources.nfe;
            this.mnuNfEntrada.Click += new System.EventHandler(this.mnuNfEntrada_Click);
            this.mnuNfSaida.Name = "mnuNfSaida";
            this.mnuNfSaida.Text = "NF Saída";
            this.mnuNfSaida.Image = global::ApSelbeMexCat17.Properties.Resources.nfe;
            this.mnuNfSaida.Click += new System.EventHandler(this.mnuNfSaida_Click);
            this.mnuReducaoZ.Name = "mnuReducaoZ";
            this.mnuReducaoZ.Text = "Redução Z";
            this.mnuReducaoZ.Click += new System.EventHandler(this.mnuReducaoZ_Click);
            this.mnuImportacoes.Text = "Importação";
            this.mnuImportacoes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuImportacao, this.mnuImportacaoExclusao });
            this.mnuImportacao.Name = "mnuImportacao";
            this.mnuImportacao.Text = "Importar Arquivo";
            this.mnuImportacao.Image = global::ApSelbeMexCat17.Properties.Resources.import_export;
            this.mnuImportacao.Click += new System.EventHandler(this.mnuImportacao_Click);
            this.mnuImportacaoExclusao.Name = "mnuImportacaoExclusao";
            this.mnuImportacaoExclusao.Text = "Excluir Importação";
            this.mnuImportacaoExclusao.Image = global::ApSelbeMexCat17.Properties.Resources.file;
            this.mnuImportacaoExclusao.Click += new System.EventHandler(this.mnuImportacaoExclusao_Click);
            this.mnuCalculos.Text = "Cálculo";
            this.mnuCalculos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuCalculo, this.mnuProdutoNegativos, this.mnuArquivoMagnetico });
            this.mnuCalculo.Name = "mnuCalculo";
            this.mnuCalculo.Text = "Calcular";
            this.mnuCalculo.Image = global::ApSelbeMexCat17.Properties.Resources.calculo;
            this.mnuCalculo.Click += new System.EventHandler(this.mnuCalculo_Click);
            this.mnuProdutoNegativos.Name = "mnuProdutoNegativos";
            this.mnuProdutoNegativos.Text = "Produtos Negativos";
            this.mnuProdutoNegativos.Image = global::ApSelbeMexCat17.Properties.Resources.relatorio_negativas;
            this.mnuProdutoNegativos.Click += new System.EventHandler(this.mnuProdutoNegativos_Click);
            this.mnuArquivoMagnetico.Name = "mnuArquivoMagnetico";
            this.mnuArquivoMagnetico.Text = "Arquivo Magnético";
            this.mnuArquivoMagnetico.Click += new System.EventHandler(this.mnuArquivoMagnetico_Click);
            this.mnuRelatorios.Text = "Relatórios";
            this.mnuRelatorios.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuRelCfop, this.mnuRelPlanilhaProduto, this.mnuRelPlanilhaProdutoSemTotal, this.mnuRelPlanilhaFinal, this.mnuRelCreditoIcmsProprio, this.mnuRelCreditoIcmsProprioFornecedor });
            this.mnuRelCfop.Name = "mnuRelCfop";
            this.mnuRelCfop.Text = "CFOP";
            this.mnuRelCfop.Image = global::ApSelbeMexCat17.Properties.Resources.relatorio_diversos;
            this.mnuRelCfop.Click += new System.EventHandler(this.mnuRelCfop_Click);
            this.mnuRelPlanilhaProduto.Name = "mnuRelPlanilhaProduto";
            this.mnuRelPlanilhaProduto.Text = "Planilha do Produto";
            this.mnuRelPlanilhaProduto.Image = global::ApSelbeMexCat17.Properties.Resources.relatorio_calc_produto;
            this.mnuRelPlanilhaProduto.Click += new System.EventHandler(this.mnuRelPlanilhaProduto_Click);
            this.mnuRelPlanilhaProdutoSemTotal.Name = "mnuRelPlanilhaProdutoSemTotal";
            this.mnuRelPlanilhaProdutoSemTotal.Text = "Planilha do Produto sem Total";
            this.mnuRelPlanilhaProdutoSemTotal.Image = global::ApSelbeMexCat17.Properties.Resources.relatorio_calc_produto;
            this.mnuRelPlanilhaProdutoSemTotal.Click += new System.EventHandler(this.mnuRelPlanilhaProdutoSemTotal_Click);
            this.mnuRelPlanilhaFinal.Name = "mnuRelPlanilhaFinal";
            this.mnuRelPlanilhaFinal.Text = "Planilha Final";
            this.mnuRelPlanilhaFinal.Image = global::ApSelbeMexCat17.Properties.Resources.relatorio_calc_produto;
            this.mnuRelPlanilhaFinal.Click += new System.EventHandler(this.mnuRelPlanilhaFinal_Click);
            this.mnuRelCreditoIcmsProprio.Name = "mnuRelCreditoIcmsProprio";
            this.mnuRelCreditoIcmsProprio.Text = "Crédito ICMS Próprio";
            this.mnuRelCreditoIcmsProprio.Image = global::ApSelbeMexCat17.Properties.Resources.impressora;
            this.mnuRelCreditoIcmsProprio.Click += new System.EventHandler(this.mnuRelCreditoIcmsProprio_Click);
            this.mnuRelCreditoIcmsProprioFornecedor.Name = "mnuRelCreditoIcmsProprioFornecedor";
            this.mnuRelCreditoIcmsProprioFornecedor.Text = "Crédito ICMS Próprio por Fornecedor";
            this.mnuRelCreditoIcmsProprioFornecedor.Image = global::ApSelbeMexCat17.Properties.Resources.impressora;
            this.mnuRelCreditoIcmsProprioFornecedor.Click += new System.EventHandler(this.mnuRelCreditoIcmsProprioFornecedor_Click);
            this.mnuRegistro.Text = "Registro";
            this.mnuRegistro.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuRegistroManual });
            this.mnuRegistroManual.Name = "mnuRegistroManual";
            this.mnuRegistroManual.Text = "Registro Manual";
            this.mnuRegistroManual.Image = global::ApSelbeMexCat17.Properties.Resources.cadeado;
            this.mnuRegistroManual.Click += new System.EventHandler(this.mnuRegistroManual_Click);
            // 
            // pnlLogin
            // 
            this.pnlLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogin.Height = 40;
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblLogin, this.txtLogin, this.lblSenha, this.txtSenha, this.btnEntrar, this.lblMensagemLogin });
            this.lblLogin.Location = new System.Drawing.Point(10, 12);
            this.lblLogin.Size = new System.Drawing.Size(50, 20);
            this.lblLogin.Text = "Login";
            this.txtLogin.Location = new System.Drawing.Point(60, 9);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(120, 20);
            this.lblSenha.Location = new System.Drawing.Point(190, 12);
            this.lblSenha.Size = new System.Drawing.Size(50, 20);
            this.lblSenha.Text = "Senha";
            this.txtSenha.Location = new System.Drawing.Point(240, 9);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(120, 20);
            this.btnEntrar.Location = new System.Drawing.Point(370, 7);
            this.btnEntrar.Name = "btnEntrar";
            this.btnEntrar.Size = new System.Drawing.Size(80, 25);
            this.btnEntrar.Text = "Entrar";
            this.btnEntrar.Click += new System.EventHandler(this.btnEntrar_Click);
            this.lblMensagemLogin.ForeColor = System.Drawing.Color.Red;
            this.lblMensagemLogin.Location = new System.Drawing.Point(460, 12);
            this.lblMensagemLogin.Name = "lblMensagemLogin";
            this.lblMensagemLogin.Size = new System.Drawing.Size(300, 20);
            // 
            // pnlPeriodo
            // 
            this.pnlPeriodo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPeriodo.Height = 40;
            this.pnlPeriodo.Name = "pnlPeriodo";
            this.pnlPeriodo.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblEmpresa, this.cmbEmpresa, this.lblMes, this.cmbMes, this.lblAno, this.nudAno, this.btnSelecionar });
            this.lblEmpresa.Location = new System.Drawing.Point(10, 12);
            this.lblEmpresa.Size = new System.Drawing.Size(60, 20);
            this.lblEmpresa.Text = "Empresa";
            this.cmbEmpresa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmpresa.Location = new System.Drawing.Point(70, 9);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new System.Drawing.Size(300, 21);
            this.cmbEmpresa.DropDown += new System.EventHandler(this.cmbEmpresa_DropDown);
            this.lblMes.Location = new System.Drawing.Point(380, 12);
            this.lblMes.Size = new System.Drawing.Size(35, 20);
            this.lblMes.Text = "Mês";
            this.cmbMes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMes.Location = new System.Drawing.Point(415, 9);
            this.cmbMes.Name = "cmbMes";
            this.cmbMes.Size = new System.Drawing.Size(110, 21);
            this.lblAno.Location = new System.Drawing.Point(535, 12);
            this.lblAno.Size = new System.Drawing.Size(35, 20);
            this.lblAno.Text = "Ano";
            this.nudAno.Location = new System.Drawing.Point(570, 9);
            this.nudAno.Minimum = new decimal(new int[] { 2008, 0, 0, 0 });
            this.nudAno.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.nudAno.Name = "nudAno";
            this.nudAno.Size = new System.Drawing.Size(70, 20);
            this.nudAno.Value = new decimal(new int[] { 2008, 0, 0, 0 });
            this.btnSelecionar.Image = global::ApSelbeMexCat17.Properties.Resources.data;
            this.btnSelecionar.Location = new System.Drawing.Point(650, 7);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(90, 25);
            this.btnSelecionar.Text = "Selecionar";
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblUsuario, this.lblEmpresaPeriodo });
            this.stsMain.Name = "stsMain";
            this.lblUsuario.Name = "lblUsuario";
            this.lblEmpresaPeriodo.Name = "lblEmpresaPeriodo";
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.pnlPeriodo);
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnsMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnsMain;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cat17";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudAno)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mnsMain;
        private System.Windows.Forms.ToolStripMenuItem mnuPrincipal;
        private System.Windows.Forms.ToolStripMenuItem mnuSair;
        private System.Windows.Forms.ToolStripMenuItem mnuCadastros;
        private System.Windows.Forms.ToolStripMenuItem mnuEmpresa;
        private System.Windows.Forms.ToolStripMenuItem mnuUsuario;
        private System.Windows.Forms.ToolStripMenuItem mnuForCli;
        private System.Windows.Forms.ToolStripMenuItem mnuProduto;
        private System.Windows.Forms.ToolStripMenuItem mnuCfop;
        private System.Windows.Forms.ToolStripMenuItem mnuEquipamentoEcf;
        private System.Windows.Forms.ToolStripMenuItem mnuMovimentos;
        private System.Windows.Forms.ToolStripMenuItem mnuSaldoInicial;
        private System.Windows.Forms.ToolStripMenuItem mnuNfEntrada;
        private System.Windows.Forms.ToolStripMenuItem mnuNfSaida;
        private System.Windows.Forms.ToolStripMenuItem mnuReducaoZ;
        private System.Windows.Forms.ToolStripMenuItem mnuImportacoes;
        private System.Windows.Forms.ToolStripMenuItem mnuImportacao;
        private System.Windows.Forms.ToolStripMenuItem mnuImportacaoExclusao;
        private System.Windows.Forms.ToolStripMenuItem mnuCalculos;
        private System.Windows.Forms.ToolStripMenuItem mnuCalculo;
        private System.Windows.Forms.ToolStripMenuItem mnuProdutoNegativos;
        private System.Windows.Forms.ToolStripMenuItem mnuArquivoMagnetico;
        private System.Windows.Forms.ToolStripMenuItem mnuRelatorios;
        private System.Windows.Forms.ToolStripMenuItem mnuRelCfop;
        private System.Windows.Forms.ToolStripMenuItem mnuRelPlanilhaProduto;
        private System.Windows.Forms.ToolStripMenuItem mnuRelPlanilhaProdutoSemTotal;
        private System.Windows.Forms.ToolStripMenuItem mnuRelPlanilhaFinal;
        private System.Windows.Forms.ToolStripMenuItem mnuRelCreditoIcmsProprio;
        private System.Windows.Forms.ToolStripMenuItem mnuRelCreditoIcmsProprioFornecedor;
        private System.Windows.Forms.ToolStripMenuItem mnuRegistro;
        private System.Windows.Forms.ToolStripMenuItem mnuRegistroManual;
        private System.Windows.Forms.Panel pnlLogin;
        private System.Windows.Forms.Label lblLogin;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtLogin;
        private System.Windows.Forms.Label lblSenha;
        private QualeNiaPrimeComponentes.componentes.SpTextBox txtSenha;
        private QualeNiaPrimeComponentes.componentes.SpButton btnEntrar;
        private System.Windows.Forms.Label lblMensagemLogin;
        private System.Windows.Forms.Panel pnlPeriodo;
        private System.Windows.Forms.Label lblEmpresa;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbEmpresa;
        private System.Windows.Forms.Label lblMes;
        private QualeNiaPrimeComponentes.componentes.SpComboBox cmbMes;
        private System.Windows.Forms.Label lblAno;
        private QualeNiaPrimeComponentes.componentes.SpNumericUpDown nudAno;
        private QualeNiaPrimeComponentes.componentes.SpButton btnSelecionar;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblUsuario;
        private System.Windows.Forms.ToolStripStatusLabel lblEmpresaPeriodo;
    }
}

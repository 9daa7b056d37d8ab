/*
 * Lists import logs (LogCadastro) in a grid and undoes one chosen import by deleting the records
 * it brought in. The form inherits its search panel and toolbar from FrmGenericoVisualizacaoPadrao
 * and fills four filter tabs: import type, import date range, user and entry type. pesquisar turns
 * the filters into a LogCadastro used as a query and draws one row per log. A cell click loads the
 * selected log into logCadastroSelecionado. excluir then checks that log, asks for confirmation
 * and a reason, sends it to the business object that matches its import type, and on success
 * clears the period's final balances and stamps the log as excluded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ApSelbeMexCat17.view.generico;
using ZalvoVio.abstracts;
using ZalvoVio.bll;
using ZalvoVio.model;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using QualeNiaPrimeComponentes.componentes;

namespace ApSelbeMexCat17.view
{
    /// <summary>
    /// Search-and-delete form whose only editable state is logCadastroSelecionado. The grid, filter
    /// combos and radio buttons feed that state and the search filter.
    /// </summary>
    public class FrmImportacaoExclusao : FrmGenericoVisualizacaoPadrao
    {
        /// <summary>
        /// Variáveis		
        /// </summary>
        #region variaveis de classe

        #region Objetos
        private LogCadastroBll logCadastroBll;
        private UsuarioBll usuarioBll;
        private ProdutoBll produtoBll;
        private ForCliBll forCliBll;
        private SaldoInicialBll saldoInicialBll;
        private NfEntradaBll nfEntradaBll;
        private ReducaoZBll reducaoZBll;
        /// <summary>
        /// The log picked in the grid, or null when none is picked. configuracao sets it to null
        /// when the form is shown, so excluir reports that nothing is selected until a row is
        /// clicked.
        /// </summary>
        private LogCadastro logCadastroSelecionado = new LogCadastro();
        #endregion

        #region Componentes
        private TabPage tabTipoImportacao;
        private TabPage tabDataImportacao;
        private TabPage tabUsuario;
        private SpComboBox cmbTipoImportacao;
        private Label label1;
        private SpDate dtImportFinal;
        private Label label4;
        private Label label2;
        private SpDate dtImportInicical;
        private SpComboBox cmbUsuario;
        private Label label3;
        private DataGridView dgvPesquisa;
        private TabPage tabTipoCadastro;
        private GroupBox groupBox2;
        private SpRadioButton rdbManual;
        private SpRadioButton rdbImportacao;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn nrLogCadastro;
        private DataGridViewTextBoxColumn dt_importacao;
        private DataGridViewTextBoxColumn hr_importacao;
        private DataGridViewTextBoxColumn mes_ano_periodo;
        private DataGridViewTextBoxColumn nm_arquivo;
        private DataGridViewTextBoxColumn qtdRegTotal;
        private DataGridViewTextBoxColumn qtd_reg_corretos;
        private DataGridViewTextBoxColumn qtd_reg_incorretos;
        private DataGridViewTextBoxColumn tpImportacao;
        private DataGridViewTextBoxColumn id_usuario_import;
        private DataGridViewTextBoxColumn dt_exclusao;
        private DataGridViewTextBoxColumn hr_exclusao;
        private DataGridViewTextBoxColumn id_usuario_exclusao;
        private DataGridViewTextBoxColumn motivo_exclusao;
        #endregion

        #pragma warning disable CA2213
        private IContainer components;
        #pragma warning restore CA2213

        #endregion

        /// <summary>
        /// Creates the business objects before InitializeComponent builds the controls. The combos
        /// are filled later, in configuracao, when the form is first shown.
        /// </summary>
        public FrmImportacaoExclusao()
        {
            /// <summary>
            /// Instanciando Objetos  
            /// </summary>
            #region Objeto
            logCadastroBll = new LogCadastroBll();
            usuarioBll = new UsuarioBll();
            produtoBll = new ProdutoBll();
            forCliBll = new ForCliBll();
            saldoInicialBll = new SaldoInicialBll();
            nfEntradaBll = new NfEntradaBll();
            reducaoZBll = new ReducaoZBll();
            #endregion

            InitializeComponent();
            preparaTabsPesquisa();
        }


        /// <summary>
        /// MÉTODOS PADRÕES DO FORM DE CONSULTA
        /// </summary>
        #region Métodos

        /// <summary>
        /// Método responsável por utilizar outros métodos de configurar em 
        /// um só terá objetivo de configurar o form quando iniciar
        /// </summary>
        private void configuracao()
        {
            // The grid settings are applied last, after both combos have their data sources.
            lblTituloForm.Text = " Exclusão de Importação";
            logCadastroSelecionado = null;

            cmbUsuario.DisplayMember = "Nome";
            cmbUsuario.ValueMember = "id";
            Util.configuraPadraoComboBoxFiltrar(cmbUsuario);
            preencheCmbTipoImportacao();
            preencheCmbUsuario();
            Util.configuracaoPadraoDataGridView(dgvPesquisa, DataGridViewAutoSizeColumnsMode.None);
        }

        /// <summary>
        /// preenche o combobox cmbTipoImportacao com todos os tipo de importacao
        /// </summary>
        private void preencheCmbTipoImportacao()
        {
            try
            {
                // Its tab page is detached until its filter is checked: under Mono the combo binds
                // only with the form's binding context.
                cmbTipoImportacao.BindingContext = BindingContext;
                cmbTipoImportacao.DataSource = Enum.GetValues(typeof(EnumTipoImportacao));
                // An empty Text means "no type filter", because pesquisar only filters by type
                // when cmbTipoImportacao.Text is non-empty.
                cmbTipoImportacao.Text = string.Empty;
            }
            catch (Exception e)
            {
                Util.msnErro(e.Message);
            }
        }

        /// <summary>
        /// preenche o combo com todos os usuarios
        /// </summary>
        private void preencheCmbUsuario()
        {
            try
            {
                // Detached like the type combo's page.
                cmbUsuario.BindingContext = BindingContext;
                // Get(null) is called through the AbstractBllCadastroPadrao<Usuario> cast. Each
                // Usuario then shows by Nome and is keyed by id, as set in configuracao.
                cmbUsuario.DataSource = ((AbstractBllCadastroPadrao<Usuario>)usuarioBll).Get(null);
                // No user is preselected, so the user filter stays off until one is picked.
                cmbUsuario.SelectedIndex = -1;
            }
            catch (Exception error)
            {
                Util.msnErro(error.Message);
            }
        }

        /// <summary>
        /// preenche o dataGridView com os dados, conforme parâmetros informados nos campos de filtro de
        /// pesquisa
        /// </summary>
        public override void pesquisar(string nrLogCadastro = "")
        {
            // Builds a LogCadastro used only as a query. existe records whether at least one
            // filter was set, and the search runs only when it is true.
            LogCadastro filtro = new LogCadastro();
            bool existe = false;
            // EstaCancelado starts as EnumSimNao.Null and becomes Nao only when a log number is
            // passed in.
            filtro.EstaCancelado = EnumSimNao.Null;

            // filtrando determinado tipo de importação
            if (!String.IsNullOrEmpty(cmbTipoImportacao.Text))
            {
                EnumTipoImportacao tipoImp;
                // Parses the selected enum value's text back into EnumTipoImportacao. If parsing
                // fails, tipoImp keeps its default value.
                Enum.TryParse(cmbTipoImportacao.SelectedValue.ToString(), out tipoImp);
                filtro.TipoImportacao = tipoImp;
                existe = true;
            }

            // filtrando data de importação inicio e fim
            if ((dtImportInicical.Value.HasValue && !dtImportFinal.Value.HasValue)
                || (!dtImportInicical.Value.HasValue && dtImportFinal.Value.HasValue))
            {
                Util.msnAlerta("Por favor, informe a " +
                    "data Inicial e a data final!");
                // Exactly one date was given. Resetting existe drops any type filter set above as
                // a reason to search, but the filters further down can set it to true again.
                existe = false;
            }
            else if (dtImportInicical.Value.HasValue || dtImportFinal.Value.HasValue)
            {
                // Both casts are safe here: the branch above caught the case with only one date,
                // so reaching this point means both dates are present.
                filtro.DataImportacao = (DateTime)dtImportInicical.Value;
                filtro.dataImportacaoFinal = (DateTime)dtImportFinal.Value;
                existe = true;
            }

            // filtrando pelo usuário
            if (!String.IsNullOrEmpty(cmbUsuario.Text))
            {
                filtro.UsuarioImportacao = (Usuario)cmbUsuario.SelectedItem;
                existe = true;
            }

            // filtrando pelo numero de log
            if (!String.IsNullOrEmpty(nrLogCadastro))
            {
                filtro.NumeroLog = nrLogCadastro;
                // A search by log number is limited to logs that are not cancelled.
                filtro.EstaCancelado = EnumSimNao.Nao;
                existe = true;
            }

            // verificando se existe importacao com manual seleciona
            if (rdbManual.Checked)
            {
                filtro.TipoCadastro = EnumTipoCadastro.Manual;
                existe = true;
            }
            else if (rdbImportacao.Checked)
            {
                filtro.TipoCadastro = EnumTipoCadastro.Importacao;
                existe = true;
            }
            else
                filtro.TipoCadastro = EnumTipoCadastro.Null;

            try
            {
                if (existe)
                {
                    // The waiting message is always removed in the finally block, even when
                    // loading the list throws.
                    Util.msnAguardando(this, "");
                    dgvPesquisa.Rows.Clear();

                    // preenchendo o dataGridView com os filtros que foram selecionados
                    List<LogCadastro> lista = logCadastroBll.getListObjeto(filtro);

                    // Rows.Add needs the grid to be editable. Keeping the new-row placeholder on
                    // means each added row sits just above the placeholder, which the red-row
                    // indexing below depends on.
                    dgvPesquisa.AllowUserToAddRows = true;
                    dgvPesquisa.ReadOnly = false;                   
                    foreach (LogCadastro t in lista)
                    {
                        // Adds 15 values in the grid's column order. Column 0 is the hidden log id
                        // that selecionaObjeto reads back. The period column assumes a six-digit
                        // year-month: for example, AnoMesReferencia 202403 gives Substring(4, 2) =
                        // "03" and Substring(0, 4) = "2024", shown as "03/2024". Both user-name
                        // cells read Nome directly, so every log must come back with
                        // UsuarioImportacao and UsuarioExclusao objects set.
                        dgvPesquisa.Rows.Add(t.LogCadastroId,
                            t.NumeroLog,
                            string.Format("{0} {1}", t.DataImportacao.ToString("dd/MM/yyyy"), t.HoraImportacao),
                            t.HoraImportacao,
                            t.AnoMesReferencia.ToString().Substring(4, 2) + "/" + t.AnoMesReferencia.ToString().Substring(0, 4),
                            t.NomeArquivo,
                            t.QuantidadeRegistroTotal,
                            t.QuantidadeRegistrosCorretos,
                            t.QuantidadeRegistrosIncorretos,
                            // As text, so a manual printer row with type 0 is shown too.
                            t.TipoImportacao.ToString(),
                            t.UsuarioImportacao.Nome,
                            t.DataExclusao.HasValue ? String.Format("{0} {1}", DateTime.Parse(t.DataExclusao.ToString()).ToString("dd/MM/yyyy"), t.HoraExclusao) : string.Empty,
                            t.HoraExclusao,
                            t.UsuarioExclusao.Nome,
                            t.MotivoExclusao
                            );

                        // With the placeholder row last, RowCount - 2 is the row just added. For
                        // example, after the third Add, RowCount is 4 and index 2 is painted.
                        // Cancelled logs show in red.
                        if (t.EstaCancelado == EnumSimNao.Sim)
                        {
                            dgvPesquisa.Rows[dgvPesquisa.RowCount - 2].DefaultCellStyle.ForeColor = Color.Red;                            
                        }
                    }


                    // Turns the placeholder off again once every row has been added, so the user
                    // cannot type in a new row.
                    dgvPesquisa.AllowUserToAddRows = false;      

                }
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
            finally
            {
                // Runs after every search, including one with no filter set or one that threw. It
                // calls the base class's excluir, not this class's override.
                Util.destroiAguardando();

                // chamando o método que poderá excluir um registro
                // selecionado no check list
                base.excluir();
            }
        }

        /// <summary>
        /// cada form filho terá que implementar o método excluir caso queira oferecer
        /// essa alternativa
        /// </summary>
        public override void excluir()
        {            
            // The checks run in this order: something is selected, it is not already cancelled,
            // and it came from an import. Each failed check shows its own message and deletes
            // nothing.
            if (logCadastroSelecionado != null)
            {

                if (logCadastroSelecionado.EstaCancelado == EnumSimNao.Nao)
                {
                    if (logCadastroSelecionado.TipoCadastro == EnumTipoCadastro.Importacao)
                    {
                        // The confirmation text shows the log number plus the import date and
                        // type, for example "dd/MM/yyyy - Produto".
                        if (Util.msnConfirmacaoExclusaoRegistro("Nº Log: " + logCadastroSelecionado.NumeroLog
                            , logCadastroSelecionado.DataImportacao.ToString("dd/MM/yyyy")
                    + " - " + logCadastroSelecionado.TipoImportacao.ToString()))
                        {
                            try
                            {
                                // solicitando o motivo da exclusão
                                logCadastroSelecionado.MotivoExclusao = Util.inputMessageBox("Informe o motivo da exclusão", "Motivo Exclusão", 10, "Salvar");

                                // An empty or null reason cancels the whole deletion before any
                                // records are touched.
                                if (!String.IsNullOrEmpty(logCadastroSelecionado.MotivoExclusao))
                                {
                                    // iniciando exclusao dos registros
                                    bool excluir = false;

                                    // Picks the deletion routine by import type. A type with no
                                    // branch here leaves excluir false, which shows the "cannot be
                                    // excluded" warning.
                                    if (logCadastroSelecionado.TipoImportacao ==
                                        EnumTipoImportacao.Produto)
                                    {
                                        /*
                                         * pode excluir apenas se não existir entrada e saidas deste
                                         * produtos
                                         */
                                        Util.msnAguardando(this, "Verificando se Produtos podem ser excluidos !");
                                        try
                                        {
                                            excluir = excluiProduto();
                                        }
                                        finally
                                        {
                                            Util.destroiAguardando();
                                        }

                                    }
                                    else if (logCadastroSelecionado.TipoImportacao ==
                                        EnumTipoImportacao.Cliente_Fornecedor)
                                    {
                                        /*
                                        * pode excluir apenas se não existir entrada e saidas deste
                                        * produtos
                                        */
                                        excluir = excluiForCli();
                                    }
                                    else if (logCadastroSelecionado.TipoImportacao ==
                                        EnumTipoImportacao.Saldo_Inicial)
                                    {
                                        excluir = excluiSaldoInicial();
                                    }
                                    else if (logCadastroSelecionado.TipoImportacao ==
                                        EnumTipoImportacao.NF_Entrada)
                                    {
                                        excluir = excluiNfEntrada();
                                    }
                                    else if (logCadastroSelecionado.TipoImportacao ==
                                        EnumTipoImportacao.NF_Saida)
                                    {
                                        excluir = excluiNfSaida();
                                    }
                                    else if (logCadastroSelecionado.TipoImportacao ==
                                        EnumTipoImportacao.ReducaoZ)
                                    {
                                        excluir = excluReducaoZ();
                                    }

                                    // ATUALIZANDO LogCadastro para EXCLUÍDO
                                    if (excluir)
                                    {
                                        // Excluíndo SALDO FINAL
                                        SaldoFinalBll saldoFinalBll = new SaldoFinalBll();

                                        // deletando todos os saldos finais
                                        saldoFinalBll.excluirTodosRegPorEmpresa(PeriodoSelecionado.Mes.GetHashCode()
                                            , PeriodoSelecionado.Ano);
                                        LogCadastroBll logCadastroBll = new LogCadastroBll();
                                        // The exclusion date is kept without a time part. The time
                                        // is stored separately as a zero-padded "HH:mm" string,
                                        // for example 9:05 becomes "09:05".
                                        logCadastroSelecionado.DataExclusao = DateTime.Now.Date;
                                        //Datahora exclusão
                                        String horaEx = string.Format("{0}:{1}", DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"));
                                        logCadastroSelecionado.HoraExclusao = horaEx;
                                        // Sets only the id on the log's existing UsuarioExclusao
                                        // object, so that object must already be present on the
                                        // log loaded by selecionaObjeto.
                                        logCadastroSelecionado.UsuarioExclusao.UsuarioId =
                                            UsuarioBll.getUsuarioLogado().UsuarioId;
                                        logCadastroBll.atualizaExclusao(logCadastroSelecionado);
                                    }
                                    else
                                    {
                                        Util.msnAlerta("Os Registros referênte ao nº log: "
                                            + logCadastroSelecionado.NumeroLog + ", não podem ser excluídos!"
                                            + "\n\n"
                                            + "Observação:"
                                            + "\n\n"
                                            + "Antes de excluir Clientes / Fornecedores / Produtos deveram ser excluídas Notas Físcais de Entrada e Saída no mesmo período.");
                                    }

                                    // Clears the selection and reruns the search with the current
                                    // filters, whether the deletion succeeded or not, so the grid
                                    // shows the log's new state.
                                    logCadastroSelecionado = null;
                                    pesquisar("");
                                }
                                else
                                {
                                    Util.msnAlerta("Nenhum motivo foi informado, exclusão cancelada!");
                                }
                            }
                            catch (Exception er)
                            {
                                Util.msnErro(er.ToString());
                            }
                        }
                    }
                    else
                    {
                        // Logs entered by hand are refused here. The message names their type.
                        Util.msnAlerta("Esse registro foi cadastrado Manualmente e deverá ser "
                            + "excluído na tela de cadastro! (" +
                            logCadastroSelecionado.TipoImportacao.ToString() + ")");
                    }

                }
                else
                {
                    Util.msnAlerta("Os Registros referênte ao nº de log: " + logCadastroSelecionado.NumeroLog + ", já foram excluidos!");
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        /// <summary>
        /// Método responsável por selecionar o objeto do Check List
        /// </summary>
        public void selecionaObjeto(int idLogCadastro = 0)
        {
            try
            {
                LogCadastroBll logCadastroBll = new LogCadastroBll();

                if (idLogCadastro > 0)
                {
                    logCadastroSelecionado = logCadastroBll.getObjeto(idLogCadastro);
                }
                else
                {
                    // An empty grid clears the selection, so a later excluir reports that no
                    // record is selected.
                    if (dgvPesquisa.RowCount > 0)
                        logCadastroSelecionado =
                            logCadastroBll.getObjeto(
                            int.Parse(dgvPesquisa.CurrentRow.Cells[0].Value.ToString()));
                    else
                        logCadastroSelecionado = null;
                }
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.ToString());
            }
        }

        /// <summary>
        /// Excluí Produto, Exclui primeiro Produto Empresa, depois Produto pai
        /// </summary>
        private bool excluiProduto()
        {
            bool excluir = false;
            try
            {
                int mes = int.Parse(logCadastroSelecionado.AnoMesReferencia.ToString().Substring(4, 2));
                int ano = int.Parse(logCadastroSelecionado.AnoMesReferencia.ToString().Substring(0, 4));

                excluir = produtoBll.excluir(logCadastroSelecionado.NumeroLog, mes, ano);
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.Message);
            }

            return excluir;
        }

        /// <summary>
        /// Excluí Fornecedor Cliente, Exclui primeiro ForCli Empresa, depois ForCli pai
        /// </summary>
        private bool excluiForCli()
        {
            bool excluir = false;
            try
            {
                excluir = forCliBll.excluir(logCadastroSelecionado.NumeroLog);
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.Message);
            }

            return excluir;
        }

        /// <summary>
        /// Exclui saldo inicial
        /// </summary>
        private bool excluiSaldoInicial()
        {
            bool excluir = false;
            try
            {
                excluir = saldoInicialBll.excluir(logCadastroSelecionado.NumeroLog);
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.Message);
            }

            return excluir;
        }

        /// <summary>
        /// Exclui Nota ficsal de Entrada
        /// </summary>
        private bool excluiNfEntrada()
        {
            bool excluir = false;
            try
            {
                excluir = nfEntradaBll.excluir(logCadastroSelecionado.NumeroLog);
            }
            catch (Exception ex)
            {
                Util.msnErro(ex.Message);
            }

            return excluir;
        }

        /// <summary>
        /// Exclui Nota ficsal de Saída
        /// </summary>
        private bool excluiNfSaida()
        {
            bool excluir = false;
            try
            {
                NfSaidaBll nfSaidaBll = new NfSaidaBll();
                excluir = nfSaidaBll.excluir(logCadastroSelecionado.NumeroLog);
            }
            catch (Exception)
            {

            }

            return excluir;
        }

        /// <summary>
        /// Exclui reducao Z
        /// </summary>
        private bool excluReducaoZ()
        {
            bool excluir = false;
            try
            {

                excluir = reducaoZBll.excluir(logCadastroSelecionado.NumeroLog,
                    PeriodoSelecionado.Mes.GetHashCode(), PeriodoSelecionado.Ano);

            }
            catch (Exception ex)
            {
                Util.msnErro(ex.Message);
            }

            return excluir;
        }

        #endregion

        /// <summary>
        /// Fechar
        /// </summary>
        #region Fechar

        private void dgvPesquisa_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell click reloads the selection from the current row.
            selecionaObjeto();
        }

        private void FrmImportacaoExclusao_Shown(object sender, EventArgs e)
        {
            // Setup runs on Shown rather than in the constructor, so the combos are filled only
            // once the form is displayed.
            configuracao();
        }
        #endregion

        #region Branco
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if one was created, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codigo gerado pelo Windows Form Designer
        /// <summary>
        /// Designer-built layout. It hides the inherited include, edit, save and cancel buttons and
        /// the period group, adds the four filter tabs and their check-list entries in the same
        /// order, and defines the 15 grid columns that pesquisar fills by position. The id, log
        /// number and both time columns are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmImportacaoExclusao));
            this.tabTipoImportacao = new System.Windows.Forms.TabPage();
            this.cmbTipoImportacao = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabDataImportacao = new System.Windows.Forms.TabPage();
            this.dtImportFinal = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtImportInicical = new QualeNiaPrimeComponentes.componentes.SpDate();
            this.tabUsuario = new System.Windows.Forms.TabPage();
            this.cmbUsuario = new QualeNiaPrimeComponentes.componentes.SpComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvPesquisa = new System.Windows.Forms.DataGridView();
            this.tabTipoCadastro = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbImportacao = new QualeNiaPrimeComponentes.componentes.SpRadioButton();
            this.rdbManual = new QualeNiaPrimeComponentes.componentes.SpRadioButton();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrLogCadastro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dt_importacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hr_importacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mes_ano_periodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nm_arquivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtdRegTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtd_reg_corretos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtd_reg_incorretos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpImportacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_usuario_import = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dt_exclusao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hr_exclusao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_usuario_exclusao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motivo_exclusao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlPesquisa.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.bcPesquisa.SuspendLayout();
            this.gpbPeriodos.SuspendLayout();
            this.tabTipoImportacao.SuspendLayout();
            this.tabDataImportacao.SuspendLayout();
            this.tabUsuario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).BeginInit();
            this.tabTipoCadastro.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // pnlCancelar
            // 
            this.pnlCancelar.Visible = false;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Visible = false;
            // 
            // pnlSalvar
            // 
            this.pnlSalvar.Visible = false;
            // 
            // btnAlterar
            // 
            this.btnAlterar.Visible = false;
            // 
            // pnlAlterar
            // 
            this.pnlAlterar.Visible = false;
            // 
            // btnIncluir
            // 
            this.btnIncluir.Visible = false;
            // 
            // pnlIncluir
            // 
            this.pnlIncluir.Visible = false;
            // 
            // pnlPesquisa
            // 
            this.pnlPesquisa.Size = new System.Drawing.Size(904, 108);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            // 
            // cklbConsulta
            // 
            this.cklbConsulta.Items.AddRange(new object[] {
            "Tipo Importação",
            "Data Importação",
            "Usuário",
            "Tipo Cadastro"});
            // 
            // bcPesquisa
            // 
            this.bcPesquisa.Controls.Add(this.tabTipoImportacao);
            this.bcPesquisa.Controls.Add(this.tabDataImportacao);
            this.bcPesquisa.Controls.Add(this.tabUsuario);
            this.bcPesquisa.Controls.Add(this.tabTipoCadastro);
            this.bcPesquisa.Location = new System.Drawing.Point(187, 8);
            this.bcPesquisa.Size = new System.Drawing.Size(653, 95);
            // 
            // gpbPeriodos
            // 
            this.gpbPeriodos.Location = new System.Drawing.Point(856, 3);
            this.gpbPeriodos.Size = new System.Drawing.Size(23, 22);
            this.gpbPeriodos.Visible = false;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Text = "";
            // 
            // tabTipoImportacao
            // 
            this.tabTipoImportacao.Controls.Add(this.cmbTipoImportacao);
            this.tabTipoImportacao.Controls.Add(this.label1);
            this.tabTipoImportacao.Location = new System.Drawing.Point(4, 22);
            this.tabTipoImportacao.Name = "tabTipoImportacao";
            this.tabTipoImportacao.Padding = new System.Windows.Forms.Padding(3);
            this.tabTipoImportacao.Size = new System.Drawing.Size(645, 69);
            this.tabTipoImportacao.TabIndex = 0;
            this.tabTipoImportacao.Text = "Tipo Importação";
            this.tabTipoImportacao.UseVisualStyleBackColor = true;
            // 
            // cmbTipoImportacao
            // 
            this.cmbTipoImportacao.BackColor = System.Drawing.Color.White;
            this.cmbTipoImportacao.FormattingEnabled = true;
            this.cmbTipoImportacao.Location = new System.Drawing.Point(106, 23);
            this.cmbTipoImportacao.Name = "cmbTipoImportacao";
            this.cmbTipoImportacao.Size = new System.Drawing.Size(155, 21);
            this.cmbTipoImportacao.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tipo Importação";
            // 
            // tabDataImportacao
            // 
            this.tabDataImportacao.Controls.Add(this.dtImportFinal);
            this.tabDataImportacao.Controls.Add(this.label4);
            this.tabDataImportacao.Controls.Add(this.label2);
            this.tabDataImportacao.Controls.Add(this.dtImportInicical);
            this.tabDataImportacao.Location = new System.Drawing.Point(4, 22);
            this.tabDataImportacao.Name = "tabDataImportacao";
            this.tabDataImportacao.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataImportacao.Size = new System.Drawing.Size(645, 69);
            this.tabDataImportacao.TabIndex = 1;
            this.tabDataImportacao.Text = "Data Importação";
            this.tabDataImportacao.UseVisualStyleBackColor = true;
            // 
            // dtImportFinal
            // 
            this.dtImportFinal.Location = new System.Drawing.Point(220, 24);
            this.dtImportFinal.Name = "dtImportFinal";
            this.dtImportFinal.Size = new System.Drawing.Size(91, 20);
            this.dtImportFinal.TabIndex = 8;
            this.dtImportFinal.Value = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(201, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "à";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Data Importação";
            // 
            // dtImportInicical
            // 
            this.dtImportInicical.Location = new System.Drawing.Point(104, 24);
            this.dtImportInicical.Name = "dtImportInicical";
            this.dtImportInicical.Size = new System.Drawing.Size(91, 20);
            this.dtImportInicical.TabIndex = 6;
            this.dtImportInicical.Value = null;
            // 
            // tabUsuario
            // 
            this.tabUsuario.Controls.Add(this.cmbUsuario);
            this.tabUsuario.Controls.Add(this.label3);
            this.tabUsuario.Location = new System.Drawing.Point(4, 22);
            this.tabUsuario.Name = "tabUsuario";
            this.tabUsuario.Padding = new System.Windows.Forms.Padding(3);
            this.tabUsuario.Size = new System.Drawing.Size(645, 69);
            this.tabUsuario.TabIndex = 2;
            this.tabUsuario.Text = "Usuário";
            this.tabUsuario.UseVisualStyleBackColor = true;
            // 
            // cmbUsuario
            // 
            this.cmbUsuario.BackColor = System.Drawing.Color.White;
            this.cmbUsuario.FormattingEnabled = true;
            this.cmbUsuario.Location = new System.Drawing.Point(66, 23);
            this.cmbUsuario.Name = "cmbUsuario";
            this.cmbUsuario.Size = new System.Drawing.Size(150, 21);
            this.cmbUsuario.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Usuário";
            // 
            // dgvPesquisa
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvPesquisa.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvPesquisa.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvPesquisa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPesquisa.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvPesquisa.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI Semibold", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPesquisa.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvPesquisa.ColumnHeadersHeight = 25;
            this.dgvPesquisa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPesquisa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.nrLogCadastro,
            this.dt_importacao,
            this.hr_importacao,
            this.mes_ano_periodo,
            this.nm_arquivo,
            this.qtdRegTotal,
            this.qtd_reg_corretos,
            this.qtd_reg_incorretos,
            this.tpImportacao,
            this.id_usuario_import,
            this.dt_exclusao,
            this.hr_exclusao,
            this.id_usuario_exclusao,
            this.motivo_exclusao});
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPesquisa.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgvPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPesquisa.EnableHeadersVisualStyles = false;
            this.dgvPesquisa.Location = new System.Drawing.Point(0, 229);
            this.dgvPesquisa.Name = "dgvPesquisa";
            this.dgvPesquisa.RowHeadersVisible = false;
            this.dgvPesquisa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPesquisa.Size = new System.Drawing.Size(904, 332);
            this.dgvPesquisa.TabIndex = 13;
            this.dgvPesquisa.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPesquisa_CellClick);
            // 
            // tabTipoCadastro
            // 
            this.tabTipoCadastro.Controls.Add(this.groupBox2);
            this.tabTipoCadastro.Location = new System.Drawing.Point(4, 22);
            this.tabTipoCadastro.Name = "tabTipoCadastro";
            this.tabTipoCadastro.Padding = new System.Windows.Forms.Padding(3);
            this.tabTipoCadastro.Size = new System.Drawing.Size(645, 69);
            this.tabTipoCadastro.TabIndex = 3;
            this.tabTipoCadastro.Text = "Tipo Cadastro";
            this.tabTipoCadastro.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdbImportacao);
            this.groupBox2.Controls.Add(this.rdbManual);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox2.Location = new System.Drawing.Point(13, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(166, 43);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Tipo Cadastro ";
            // 
            // rdbImportacao
            // 
            this.rdbImportacao.AutoSize = true;
            this.rdbImportacao.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbImportacao.Location = new System.Drawing.Point(80, 19);
            this.rdbImportacao.Name = "rdbImportacao";
            this.rdbImportacao.Size = new System.Drawing.Size(78, 17);
            this.rdbImportacao.TabIndex = 1;
            this.rdbImportacao.Text = "Importação";
            this.rdbImportacao.UseVisualStyleBackColor = true;
            // 
            // rdbManual
            // 
            this.rdbManual.AutoSize = true;
            this.rdbManual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbManual.Location = new System.Drawing.Point(14, 19);
            this.rdbManual.Name = "rdbManual";
            this.rdbManual.Size = new System.Drawing.Size(60, 17);
            this.rdbManual.TabIndex = 0;
            this.rdbManual.TabStop = true;
            this.rdbManual.Text = "Manual";
            this.rdbManual.UseVisualStyleBackColor = true;
            // 
            // id
            // 
            this.id.HeaderText = "Código";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // nrLogCadastro
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nrLogCadastro.DefaultCellStyle = dataGridViewCellStyle15;
            this.nrLogCadastro.HeaderText = "Nº Log";
            this.nrLogCadastro.Name = "nrLogCadastro";
            this.nrLogCadastro.ReadOnly = true;
            this.nrLogCadastro.Visible = false;
            // 
            // dt_importacao
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dt_importacao.DefaultCellStyle = dataGridViewCellStyle16;
            this.dt_importacao.FillWeight = 120F;
            this.dt_importacao.HeaderText = "IMPORTAÇÃO";
            this.dt_importacao.Name = "dt_importacao";
            this.dt_importacao.ReadOnly = true;
            this.dt_importacao.Width = 120;
            // 
            // hr_importacao
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hr_importacao.DefaultCellStyle = dataGridViewCellStyle17;
            this.hr_importacao.FillWeight = 70F;
            this.hr_importacao.HeaderText = "Hora Importação";
            this.hr_importacao.Name = "hr_importacao";
            this.hr_importacao.ReadOnly = true;
            this.hr_importacao.Visible = false;
            this.hr_importacao.Width = 70;
            // 
            // mes_ano_periodo
            // 
            this.mes_ano_periodo.FillWeight = 70F;
            this.mes_ano_periodo.HeaderText = "PERIODO";
            this.mes_ano_periodo.Name = "mes_ano_periodo";
            this.mes_ano_periodo.ReadOnly = true;
            this.mes_ano_periodo.Width = 70;
            // 
            // nm_arquivo
            // 
            this.nm_arquivo.FillWeight = 200F;
            this.nm_arquivo.HeaderText = "ARQUIVO";
            this.nm_arquivo.Name = "nm_arquivo";
            this.nm_arquivo.ReadOnly = true;
            this.nm_arquivo.Width = 200;
            // 
            // qtdRegTotal
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qtdRegTotal.DefaultCellStyle = dataGridViewCellStyle18;
            this.qtdRegTotal.FillWeight = 140F;
            this.qtdRegTotal.HeaderText = "QTD. REG. VERIFICADOS";
            this.qtdRegTotal.Name = "qtdRegTotal";
            this.qtdRegTotal.ReadOnly = true;
            this.qtdRegTotal.Width = 140;
            // 
            // qtd_reg_corretos
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qtd_reg_corretos.DefaultCellStyle = dataGridViewCellStyle20;
            this.qtd_reg_corretos.FillWeight = 130F;
            this.qtd_reg_corretos.HeaderText = "QTD. REG. CORRETOS";
            this.qtd_reg_corretos.Name = "qtd_reg_corretos";
            this.qtd_reg_corretos.ReadOnly = true;
            this.qtd_reg_corretos.Width = 130;
            // 
            // qtd_reg_incorretos
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qtd_reg_incorretos.DefaultCellStyle = dataGridViewCellStyle21;
            this.qtd_reg_incorretos.FillWeight = 140F;
            this.qtd_reg_incorretos.HeaderText = "QTD. REG. INCORRETOS";
            this.qtd_reg_incorretos.Name = "qtd_reg_incorretos";
            this.qtd_reg_incorretos.ReadOnly = true;
            this.qtd_reg_incorretos.Width = 140;
            // 
            // tpImportacao
            // 
            this.tpImportacao.FillWeight = 150F;
            this.tpImportacao.HeaderText = "TIPO IMPORTAÇÃO";
            this.tpImportacao.Name = "tpImportacao";
            this.tpImportacao.ReadOnly = true;
            this.tpImportacao.Width = 150;
            // 
            // id_usuario_import
            // 
            this.id_usuario_import.FillWeight = 150F;
            this.id_usuario_import.HeaderText = "USUÁRIO IMPORTAÇÃO";
            this.id_usuario_import.Name = "id_usuario_import";
            this.id_usuario_import.ReadOnly = true;
            this.id_usuario_import.Width = 150;
            // 
            // dt_exclusao
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dt_exclusao.DefaultCellStyle = dataGridViewCellStyle22;
            this.dt_exclusao.FillWeight = 120F;
            this.dt_exclusao.HeaderText = "EXCLUSÃO";
            this.dt_exclusao.Name = "dt_exclusao";
            this.dt_exclusao.ReadOnly = true;
            this.dt_exclusao.Width = 120;
            // 
            // hr_exclusao
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hr_exclusao.DefaultCellStyle = dataGridViewCellStyle23;
            this.hr_exclusao.FillWeight = 70F;
            this.hr_exclusao.HeaderText = "Hora Exclusão";
            this.hr_exclusao.Name = "hr_exclusao";
            this.hr_exclusao.ReadOnly = true;
            this.hr_exclusao.Visible = false;
            this.hr_exclusao.Width = 70;
            // 
            // id_usuario_exclusao
            // 
            this.id_usuario_exclusao.FillWeight = 150F;
            this.id_usuario_exclusao.HeaderText = "USUÁRIO EXCLUSÃO";
            this.id_usuario_exclusao.Name = "id_usuario_exclusao";
            this.id_usuario_exclusao.ReadOnly = true;
            this.id_usuario_exclusao.Width = 150;
            // 
            // motivo_exclusao
            // 
            this.motivo_exclusao.FillWeight = 1000F;
            this.motivo_exclusao.HeaderText = "MOTIVO EXCLUSÃO";
            this.motivo_exclusao.Name = "motivo_exclusao";
            this.motivo_exclusao.ReadOnly = true;
            this.motivo_exclusao.Width = 1000;
            // 
            // FrmImportacaoExclusao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(904, 561);
            this.Controls.Add(this.dgvPesquisa);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportacaoExclusao";
            this.Shown += new System.EventHandler(this.FrmImportacaoExclusao_Shown);
            this.Controls.SetChildIndex(this.pnlMenuGenerico, 0);
            this.Controls.SetChildIndex(this.pnlPesquisa, 0);
            this.Controls.SetChildIndex(this.dgvPesquisa, 0);
            this.pnlPesquisa.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.bcPesquisa.ResumeLayout(false);
            this.gpbPeriodos.ResumeLayout(false);
            this.gpbPeriodos.PerformLayout();
            this.tabTipoImportacao.ResumeLayout(false);
            this.tabTipoImportacao.PerformLayout();
            this.tabDataImportacao.ResumeLayout(false);
            this.tabDataImportacao.PerformLayout();
            this.tabUsuario.ResumeLayout(false);
            this.tabUsuario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPesquisa)).EndInit();
            this.tabTipoCadastro.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}

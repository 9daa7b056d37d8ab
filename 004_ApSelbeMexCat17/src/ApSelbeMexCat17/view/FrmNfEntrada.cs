/*
 * Manages incoming invoice headers and their items: a search by number, supplier, product code,
 * CFOP and period lists headers in dgvMestre and the items of the current header in
 * dgvDetalhesPesquisa. Editing copies a header into the fields and its items into
 * lstDetalhesCadastro, which is sent as one NotaEntrada to nfEntradaBll.Salvar. Lookup lists load
 * asynchronously once the form is shown. A search fetches every matching item into lstDetalhes
 * before fetching the headers, and both detail grids filter that list by header id instead of
 * querying again. Item update and delete use the current row index of dgvDetalhesCadastro for both
 * that grid and lstDetalhesCadastro, so the two must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ApSelbeMexCat17.view.generico;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.abstracts;
using QualeNiaPrimeComponentes.componentes;

namespace ApSelbeMexCat17.view
{
    public partial class FrmNfEntrada : FrmGenericoMestreDetalhe
    {
        /// <summary>
        /// Items of the header being edited; entry i matches row i of dgvDetalhesCadastro, and the
        /// whole list becomes nfEntrada.Itens on save.
        /// </summary>
        private List<NotaEntradaItem> lstDetalhesCadastro = new List<NotaEntradaItem>();
        /// <summary>
        /// Every item returned by the last search, across all headers it found; both detail grids
        /// take their rows from it by header id.
        /// </summary>
        private List<NotaEntradaItem> lstDetalhes = new List<NotaEntradaItem>();
        /// <summary>
        /// Copied from the current header grid row by selecionarMestre; NfEntradaId 0 means no row
        /// is selected, which alterarMestre and excluirMestre check, and each search resets it to
        /// 0.
        /// </summary>
        private NotaEntrada nfEntradaSelecionada = new NotaEntrada();
        /// <summary>
        /// Item built from the edit fields by salvarDetalhes; addGridDetalhesCadastro and
        /// atualizaGridDetalhesCadastro test this field for null, and the update method reads its
        /// values from here rather than from its parameter.
        /// </summary>
        private NotaEntradaItem nfEntradaDetalhes;
        /// <summary>
        /// Set to Nao by incluirDetalhes and to Sim by alterarDetalhes; salvarDetalhes appends a
        /// new row on Nao and overwrites the current row on Sim.
        /// </summary>
        private EnumSimNao estaIncluindoItem;

        ProdutoBll produtoBll;
        NfEntradaBll nfEntradaBll;
        NfEntradaItensBll nfEntradaItensBll;
        ForCliBll forCliBll;
        CfopBll cfopBll;
        /// <summary>
        /// Static, so every instance of the form shares it; holds the product found by code or
        /// chosen in FrmProduto, is null after a failed lookup, and is attached to the next item
        /// saved.
        /// </summary>
        public static Produto produtoLocalizado = new Produto();


        /// <summary>
        /// Creates the business objects before InitializeComponent; the combos are not filled here
        /// but in configuraComponente, once the form is shown.
        /// </summary>
        public FrmNfEntrada() {
            produtoBll = new ProdutoBll();
            nfEntradaBll = new NfEntradaBll();
            nfEntradaItensBll = new NfEntradaItensBll();
            forCliBll = new ForCliBll();
            cfopBll = new CfopBll();
            InitializeComponent();
            preparaTabsPesquisa();
            lblTituloForm.Text = " Nota Fiscal de Entrada";
        }//Fim FrmNfEntrada

        private void configuraComponente() {
            lblTodosRegistros.Text = global::ZalvoVio.entity.Util.msnListaTodosRegistros;
            //combo de pesquisa e cadastro
            cmbCdFornecedor.DisplayMember = "Codigo";
            cmbCdFornecedor.ValueMember = "ForCliId";
            global::ZalvoVio.entity.Util.configuraPadraoComboBoxFiltrar(cmbCdFornecedor);
            cmbFornecedor.DisplayMember = "RazaoSocial";
            cmbFornecedor.ValueMember = "ForCliId";
            global::ZalvoVio.entity.Util.configuraPadraoComboBoxFiltrar(cmbFornecedor);
            cmbFornecedorPesquisa.DisplayMember = "ToString()";
            cmbFornecedorPesquisa.ValueMember = "ForCliId";
            global::ZalvoVio.entity.Util.configuraPadraoComboBoxFiltrar(cmbFornecedorPesquisa);
            cmbCfop.DisplayMember = "ToString()";
            cmbCfop.ValueMember = "CfopId";
            global::ZalvoVio.entity.Util.configuraPadraoComboBoxFiltrar(cmbCfop);
            cmbCfopPesquisa.DisplayMember = "ToString()";
            cmbCfopPesquisa.ValueMember = "CfopId";
            global::ZalvoVio.entity.Util.configuraPadraoComboBoxFiltrar(cmbCfopPesquisa);
            // grids da tela
            Util.configuracaoPadraoDataGridView(dgvMestre, System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill);
            Util.configuracaoPadraoDataGridView(dgvDetalhesPesquisa, System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill);
            Util.configuracaoPadraoDataGridView(dgvDetalhesCadastro, System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill);
            // Both fill methods are async void: configuraComponente returns before the lists
            // arrive, and each method catches and shows its own errors.
            preencheCmbForCliPesquisa();
            preencheCmbCfop();
        }//Fim configuraComponente

        /// <summary>
        /// Loads every supplier (Get with null criteria) on a worker thread, then binds that one
        /// list to the search combo and both edit combos. The edit combos share the list and the
        /// form's binding context, so they move together.
        /// </summary>
        private async void preencheCmbForCliPesquisa() {
            try{
                List<ForCli> listForCliPesquisa = await Task.Run(() => forCliBll.Get(null));
                // The search combos' filter pages are detached: under Mono they bind only with a
                // binding context. The supplier's is its own, so it doesn't follow the edit combos.
                cmbFornecedorPesquisa.BindingContext = new BindingContext();
                cmbFornecedorPesquisa.DataSource = listForCliPesquisa;
                // Index -1 after each bind leaves the combo blank; with blank text the
                // SelectedIndexChanged handlers skip selecionaFornecedor.
                cmbFornecedorPesquisa.SelectedIndex = -1;
                cmbFornecedor.DataSource = listForCliPesquisa;
                cmbFornecedor.SelectedIndex = -1;
                cmbCdFornecedor.DataSource = listForCliPesquisa;
                cmbCdFornecedor.SelectedIndex = -1;
            }catch(Exception ex){
                Util.msnErro(ex.ToString());
            }
        }//fim preencheCmbForCliPesquisa

        /// <summary>
        /// Fills both CFOP combos with entries whose TipoCfop is E. The first query runs on a
        /// worker thread and the second on the UI thread. Each combo gets its own list, so choosing
        /// a search CFOP does not move cmbCfop even though both share the form's binding context.
        /// </summary>
        private async void preencheCmbCfop() {
            try{
                Cfop cfop = new Cfop();
                cfop.TipoCfop = EnumTipoNota.E;
                cmbCfop.DataSource = await Task.Run(() => cfopBll.Get(cfop));
                cmbCfopPesquisa.BindingContext = BindingContext;
                cmbCfopPesquisa.DataSource = cfopBll.Get(cfop);
                // Null selection leaves both combos empty, so pesquisarMestre sees no CFOP filter
                // until the user picks one.
                cmbCfop.SelectedItem = null;
                cmbCfopPesquisa.SelectedItem = null;
            }catch(Exception ex){
                Util.msnErro(ex.ToString());
            }
        }//fim preenheCmbCfop


        #region Override Generico
        public override void incluirMestre() {
            // The id "0" makes salvarMestre send NfEntradaId 0, and the emission date defaults to
            // the first day of the selected reference period.
            base.incluirMestre();
            txtId.Text = "0";
            lstDetalhesCadastro = new List<NotaEntradaItem>();
            cdtEmissao.Value = PeriodoSelecionado.PrimeiroDiaReferencia;
            if(cdtEmissao.CanFocus) {
                cdtEmissao.Focus();
            }
        }//Fim incluirMestre

        public override void alterarMestre() {
            // Runs only with a selected header; it fills the header fields from
            // nfEntradaSelecionada and the item grid from lstDetalhes for the current header row.
            // Double-clicking either search grid also arrives here.
            if(nfEntradaSelecionada.NfEntradaId > 0) {
                base.alterarMestre();
                if (cdtEmissao.CanFocus) {
                    cdtEmissao.Focus();
                }
                preencheTelaMestre();
                selecionaDetalhesCadastro();
            }else {
                Util.msnInformacaoRegistroNaoSelecionado();
            }            
        }// Fim alterarMestre

        public override void salvarMestre() {
            try {
                // An empty item list blocks the save. Otherwise the header is built from the
                // fields: a missing date becomes today and blank supplier text gives supplier id
                // 0.
                if (lstDetalhesCadastro.Count > 0) {
                    NotaEntrada nfEntrada = new NotaEntrada();
                    nfEntrada.NfEntradaId = int.Parse(txtId.Text);
                    nfEntrada.DataEmissao = cdtEmissao.Value.HasValue ? cdtEmissao.Value.Value : DateTime.Now.Date;
                    nfEntrada.Serie = (decimal)txtSerie.Value;
                    nfEntrada.Numero = (decimal)txtNrNf.Value;
                    // With text typed that matches no supplier, SelectedValue is null and the int
                    // cast throws; the catch below shows the exception.
                    nfEntrada.ForCli.ForCliId = string.IsNullOrEmpty(cmbFornecedor.Text) ? 0 : (int)cmbFornecedor.SelectedValue;
                    nfEntrada.EmpresaId = PeriodoSelecionado.EmpresaId;
                    nfEntrada.Itens = lstDetalhesCadastro;
                    nfEntradaBll.Salvar(nfEntrada);

                    // Salvar reports validation problems through RetornaInconsistencia: the
                    // offending control is focused inside pnlCadastro, the message is shown and
                    // the form stays in edit mode.
                    if (RetornaInconsistencia.existeInconsistencia()) {
                        Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                        Util.msnAlerta(RetornaInconsistencia.mensagem);
                    } else {
                        base.salvarMestre();
                        // The saved number becomes the search filter so the grids reload with this
                        // note. pesquisarMestre reads its filters before its first await, so
                        // clearing the box right after the call does not change this search.
                        txtNrNfPesquisa.Text = nfEntrada.Numero.ToString();
                        pesquisarMestre();
                        txtNrNfPesquisa.Text = string.Empty;
                    }
                } else {
                    Util.msnAlerta("Nota Fiscal sem itens, não pode ser salva!");
                }
            } catch (Exception ex) {
                Util.msnErro(ex.ToString());
            }
        }//Fim SalvarMestre

        public override void excluirMestre() {
            if (nfEntradaSelecionada.NfEntradaId > 0) {
                // The confirmation shows the note number and the supplier name that
                // selecionarMestre copied from the grid row.
                if (Util.msnConfirmacaoExclusaoRegistro("Nº NF: " + nfEntradaSelecionada.Numero.ToString(), nfEntradaSelecionada.ForCli.RazaoSocial)) {
                    try {
                        nfEntradaBll.Excluir(nfEntradaSelecionada.NfEntradaId);
                        // Clearing the id cell makes the selection code treat the deleted row as
                        // having no header before the new search replaces the rows.
                        dgvMestre.CurrentRow.Cells[0].Value = null;
                        base.excluirMestre();
                        pesquisarMestre();
                    } catch (Exception ex) {
                        Util.msnErro(ex.ToString());
                    }
                }
            } else {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }//fim ExcluirMestre

        /// <summary>
        /// Each search control that holds a value adds one criterion, and the selected period
        /// always applies. Supplier or CFOP text that matches no entry aborts with a message; an
        /// unknown product code shows a message and sets pesquisarNaBase to false, so no query runs
        /// and the grids keep their rows. Items are fetched first, then the grids are cleared, then
        /// headers are fetched and listed.
        /// </summary>
        public async override void pesquisarMestre() {
            NotaEntrada nfEntrada = new NotaEntrada();
            NotaEntradaItem nfEntradaItens = new NotaEntradaItem();
            bool pesquisarNaBase = true;
            
            // Value 0 means no number filter.
            if (txtNrNfPesquisa.Value>0) {
                nfEntrada.Numero = (decimal)txtNrNfPesquisa.Value;
                pesquisarNaBase = true;
            }

            if (!string.IsNullOrEmpty(cmbFornecedorPesquisa.Text)) {
                if (cmbFornecedorPesquisa.SelectedValue == null) {
                    Util.msnInformacao("Fornecedor: " + cmbFornecedorPesquisa.Text + ", não cadastrado!");
                    return;
                }
                nfEntrada.ForCli.ForCliId = (int)(cmbFornecedorPesquisa.SelectedValue);
                pesquisarNaBase = true;
            }

            if (!string.IsNullOrEmpty(txtCdProdutoPesquisa.Text)) {
                // Looked up on the UI thread; the found product becomes a criterion.
                Produto prod =produtoBll.getObjeto(txtCdProdutoPesquisa.Text);
                if (prod != null) {
                    nfEntrada.produto = prod;
                    pesquisarNaBase = true;
                } else {
                    pesquisarNaBase = false;
                    Util.msnInformacao("Produto: " + txtCdProdutoPesquisa.Text + ", não cadastrado!");
                }
            }

            if (!string.IsNullOrEmpty(cmbCfopPesquisa.Text)) {
                // A typed text that matches no item leaves SelectedItem null.
                if (cmbCfopPesquisa.SelectedItem == null) {
                    Util.msnInformacao("CFOP: " + cmbCfopPesquisa.Text + ", não cadastrado!");
                    return;
                }
                // The id comes from the selected Cfop object, which the check above guarantees is
                // not null.
                nfEntrada.cfop.CfopId = (cmbCfopPesquisa.SelectedItem as Cfop).CfopId;
                pesquisarNaBase = true;
            }

            nfEntrada.filtroPeriodoPesquisa = filtroPeriodoPesquisa;
            try {
                if (pesquisarNaBase) {
                    Util.msnAguardando(this, "");
                    // The item query carries the header criteria, so lstDetalhes holds the items
                    // of the matching notes for later filtering by header id.
                    nfEntradaItens.NotaEntrada = nfEntrada;
                    lstDetalhes = await Task.Run(()=>nfEntradaItensBll.getListObjeto(nfEntradaItens));

                    // Clearing the header grid can raise SelectionChanged, and the id reset keeps
                    // the previous note from staying selected while the grids are empty.
                    dgvMestre.Rows.Clear();
                    nfEntradaSelecionada.NfEntradaId = 0;
                    dgvDetalhesPesquisa.Rows.Clear();
                    dgvDetalhesCadastro.Rows.Clear();
                    List<NotaEntrada> nfEntradaLocalizadas = await Task.Run(() => nfEntradaBll.Get(nfEntrada));
                    // Rows are added with AllowUserToAddRows true and then set back to false, so
                    // no blank new-row line stays at the end.
                    dgvMestre.AllowUserToAddRows = true;
                    dgvMestre.ReadOnly = false;
                    foreach (NotaEntrada nf in nfEntradaLocalizadas) {
                        // DoEvents lets the window repaint during a long list; it also lets other
                        // queued input, such as clicks, run while rows are still being added.
                        Application.DoEvents();                        
                        // Column order is id, series, number, date, supplier id, supplier name;
                        // selecionarMestre reads the cells back by these positions. A series of 7
                        // shows as "007" and a series of 0 shows blank.
                        dgvMestre.Rows.Add(new object[]{nf.NfEntradaId,nf.Serie>0 ? nf.Serie.ToString("000"):"", nf.Numero, nf.DataEmissao.ToString("dd/MM/yyyy"), nf.ForCli.ForCliId, nf.ForCli.RazaoSocial});
                    }
                    dgvMestre.AllowUserToAddRows = false;
                    dgvMestre.Focus();
                }                
            }catch(Exception ex) {
                Util.msnErro(ex.ToString());
            } finally{
                Util.destroiAguardando();
            }            
        }//Fim PesquisarMestre

        public void preencheTelaMestre() {
            // Copies the selected header into the edit fields; selecionaFornecedor also fills
            // CNPJ, state registration, municipality and UF.
            try {
                if(nfEntradaSelecionada != null) {
                    txtId.Text = nfEntradaSelecionada.NfEntradaId.ToString();
                    cdtEmissao.Value = nfEntradaSelecionada.DataEmissao;
                    txtSerie.Text = nfEntradaSelecionada.Serie.ToString();
                    txtNrNf.Text = nfEntradaSelecionada.Numero.ToString();
                    selecionaFornecedor(nfEntradaSelecionada.ForCli.ForCliId);
                }
            } catch (Exception ex) {
                Util.msnErro(ex.ToString());
            }
        }//Fim preencheTelaMestre

        private void selecionaFornecedor(int idForCli) {
            // Ids of 0 or below only show a message. Both supplier combos are set to the id, and
            // the details come from cmbFornecedor.SelectedItem.
            if (idForCli > 0) {
                cmbFornecedor.SelectedValue = idForCli;
                cmbCdFornecedor.SelectedValue = idForCli;
                txtCnpj.Text = (cmbFornecedor.SelectedItem as ForCli).Cnpj;
                txtInscEstadual.Text = (cmbFornecedor.SelectedItem as ForCli).InscricaoEstadual;
                txtMunicipio.Text =(cmbFornecedor.SelectedItem as ForCli).Endereco.Municipio.NomeMunicipio;
                txtUf.Text = (cmbFornecedor.SelectedItem as ForCli).Endereco.Municipio.Uf.Sigla;
            }else {
                Util.msnInformacao("Fornecedor não encotrado!");
            }
        }//Fim SelecionaFornecedor

        // recupera registro selecionado na tabela do mestre
        public void selecionarMestre() {
            // Reads the current header row by cell position into nfEntradaSelecionada: a blank
            // series cell becomes 0, and "007" parses to 7. A row whose id cell is null leaves the
            // previous values in place, and an empty grid shows an alert.
            try {
                if (dgvMestre.RowCount > 0) {
                    if (dgvMestre.CurrentRow.Cells[0].Value != null) {
                        nfEntradaSelecionada.NfEntradaId = int.Parse(dgvMestre.CurrentRow.Cells[0].Value.ToString()); 
                        nfEntradaSelecionada.DataEmissao = DateTime.Parse(dgvMestre.CurrentRow.Cells[3].Value.ToString());
                        nfEntradaSelecionada.Serie = decimal.Parse(string.IsNullOrEmpty(dgvMestre.CurrentRow.Cells[1].Value.ToString()) ? "0" : dgvMestre.CurrentRow.Cells[1].Value.ToString());
                        nfEntradaSelecionada.Numero = decimal.Parse(dgvMestre.CurrentRow.Cells[2].Value.ToString());
                        nfEntradaSelecionada.ForCli.ForCliId = int.Parse(dgvMestre.CurrentRow.Cells[4].Value.ToString());
                        nfEntradaSelecionada.ForCli.RazaoSocial = dgvMestre.CurrentRow.Cells[5].Value.ToString();
                    }
                } else {
                    Util.msnAlerta("Não existe(m), registros na grade!");
                }
            } catch (Exception ex) {
                Util.msnErro(ex.ToString());
            }
        }//Fim SelecionarMestre

        private void cadastroForCli() {
            // Opens FrmForCli through Util.OpenFormRetorno, then reads its static objSelecionado;
            // a non-null choice fills the supplier fields and focus moves on to item entry.
            Util.OpenFormRetorno(new FrmForCli());
            if (FrmForCli.objSelecionado != null) {
                selecionaFornecedor(FrmForCli.objSelecionado.ForCliId);
            }
            if (btnIncluirDetalhes.CanFocus) {
                btnIncluirDetalhes.Focus();
            }
        }// fim CadastroForCli
        #endregion


        #region Funcoes Detalhes
        public override void incluirDetalhes() {
            // Nao makes salvarDetalhes append a row; the product code and product lookup button
            // are enabled only for new items.
            estaIncluindoItem = EnumSimNao.Nao;
            base.incluirDetalhes();
            if (txtCdProduto.CanFocus) {
                txtCdProduto.Focus();
            }
            txtCdProduto.Enabled = true;
            btnCadProduto.Enabled = true;
        }//Fim incluirDetalhes

        public override void alterarDetalhes() {
            // The product of an existing item cannot change, so the code field and button are
            // disabled. localizaProduto reloads produtoLocalizado from the code that
            // preencheTelaDetalhes put in the field, so the saved item keeps that product.
            estaIncluindoItem = EnumSimNao.Sim;
            base.alterarDetalhes();
            txtCdProduto.Enabled = false;
            btnCadProduto.Enabled = false;
            localizaProduto();
            if (cmbCfop.CanFocus) {
                cmbCfop.Focus();
            }
        }//Fim alterarDetalhes

        public override void salvarDetalhes() {
            try {
                // A new item with id 0 is built on each save from the fields and the shared
                // produtoLocalizado, then checked by the static consistency method.
                nfEntradaDetalhes = new NotaEntradaItem();
                nfEntradaDetalhes.NotaEntradaItemId = 0;
                nfEntradaDetalhes.Produto = produtoLocalizado;
                nfEntradaDetalhes.QuantidadeProduto = txtQtdProduto.Value;
                nfEntradaDetalhes.ValorBaseCalcSt = txtVlBaseCalcSt.Value;
                nfEntradaDetalhes.ValorBaseOpPropria = txtVlBaseOpProp.Value;
                nfEntradaDetalhes.Cfop = (Cfop)cmbCfop.SelectedItem;
                NfEntradaItensBll.consistenciaInsertUnitario(nfEntradaDetalhes);
                // On a problem the control is focused and the message shown; the item is not added
                // and the edit mode stays open.
                if (RetornaInconsistencia.existeInconsistencia()) {
                    Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                    Util.msnAlerta(RetornaInconsistencia.mensagem);
                } else {
                    if (estaIncluindoItem == EnumSimNao.Nao) {
                        addGridDetalhesCadastro(nfEntradaDetalhes);
                    } else {
                        // On update the new object replaces the list entry at the current row
                        // index, so that entry also carries NotaEntradaItemId 0.
                        atualizaGridDetalhesCadastro(nfEntradaDetalhes);
                    }
                    base.salvarDetalhes();
                }
            } catch (Exception ex) {
                Util.msnErro(ex.ToString());
            }            
        }//Fim salvarDetalhes

        public override void excluirDetalhes() {
            // base.excluirDetalhes runs whether or not the user confirms the deletion.
            excluiGridDetalhesCadastro();
            base.excluirDetalhes();
        }//fim ExcluirDetalhes

        /// <summary>
        /// Lists the items of one header from lstDetalhes and adds a bold green totals row when any
        /// total is above zero. The last column is the own-operation base per unit: for example a
        /// base of 150.00 over a quantity of 3 gives 50.
        /// </summary>
        public override void preencherGridDetalhesPesquisa(int idMestre) {
            decimal qtdLocacaoTotalNota = 0;
            decimal vlBaseCalcStTotalNota = 0;
            decimal vlBaseOpPropriaTotalNota = 0;
            try {
                dgvDetalhesPesquisa.Rows.Clear();
                foreach(NotaEntradaItem detalhe in lstDetalhes.FindAll(x => x.NotaEntrada.NfEntradaId == idMestre)) {
                    dgvDetalhesPesquisa.AllowUserToAddRows = true;
                    dgvDetalhesPesquisa.ReadOnly = false;
                    dgvDetalhesPesquisa.Rows.Add(new object[] { detalhe.NotaEntradaItemId,
                                                                detalhe.Produto.ProdutoId,
                                                                detalhe.Produto.Codigo,
                                                                detalhe.Produto.Descricao,
                                                                detalhe.Cfop.ToString(),
                                                                detalhe.Cfop.CfopId,
                                                                detalhe.QuantidadeProduto.ToString("N3"),
                                                                detalhe.ValorBaseCalcSt.ToString("N2"),
                                                                detalhe.ValorBaseOpPropria.ToString("N2"),
                                                                detalhe.ValorBaseOpPropria/detalhe.QuantidadeProduto});
                    qtdLocacaoTotalNota += detalhe.QuantidadeProduto;
                    vlBaseCalcStTotalNota += detalhe.ValorBaseCalcSt;
                    vlBaseOpPropriaTotalNota += detalhe.ValorBaseOpPropria;
                }

                if( qtdLocacaoTotalNota > 0 || vlBaseCalcStTotalNota > 0 || vlBaseOpPropriaTotalNota > 0) {
                    dgvDetalhesPesquisa.Rows.Add(new object[] {"","","","", "TOTAIS:","", qtdLocacaoTotalNota.ToString("N3"), vlBaseCalcStTotalNota, vlBaseOpPropriaTotalNota});
                    // While AllowUserToAddRows is true the blank new row is last, so RowCount - 2
                    // is the totals row just added.
                    dgvDetalhesPesquisa.Rows[dgvDetalhesPesquisa.RowCount - 2].DefaultCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                    dgvDetalhesPesquisa.Rows[dgvDetalhesPesquisa.RowCount - 2].DefaultCellStyle.BackColor = Color.LightGreen; 
                }
                dgvDetalhesPesquisa.AllowUserToAddRows = false;
            } catch (Exception ex) {
                Util.msnErro(ex.ToString());
            }
        }//Fim preencheGridDetalhesPesquisa

        /// <summary>
        /// Copies one header's items from lstDetalhes into lstDetalhesCadastro and lists them
        /// without the unit-value column.
        /// </summary>
        public override void preencherGridDetalhesCadastro(int idMestre) {
            decimal qtdLocacaoTotalNota = 0;
            decimal vlBaseCalcStTotalNota = 0;
            decimal vlBaseOpPropriaTotalNota = 0;
            try {
                dgvDetalhesCadastro.Rows.Clear();
                // FindAll returns a new list, so adding or removing edit items leaves lstDetalhes
                // unchanged, though both lists hold the same item objects.
                lstDetalhesCadastro = lstDetalhes.FindAll(x => x.NotaEntrada.NfEntradaId == idMestre);
                foreach (NotaEntradaItem detalhe in lstDetalhesCadastro) {
                    dgvDetalhesCadastro.AllowUserToAddRows = true;
                    dgvDetalhesCadastro.ReadOnly = false;
                    dgvDetalhesCadastro.Rows.Add(new object[] { detalhe.NotaEntradaItemId,
                                                                detalhe.Produto.ProdutoId,
                                                                detalhe.Produto.Codigo,
                                                                detalhe.Produto.Descricao,
                                                                detalhe.Cfop.ToString(),
                                                                detalhe.Cfop.CfopId,
                                                                detalhe.QuantidadeProduto.ToString("N3"),
                                                                detalhe.ValorBaseCalcSt.ToString("N2"),
                                                                detalhe.ValorBaseOpPropria.ToString("N2")});
                    qtdLocacaoTotalNota += detalhe.QuantidadeProduto;
                    vlBaseCalcStTotalNota += detalhe.ValorBaseCalcSt;
                    vlBaseOpPropriaTotalNota += detalhe.ValorBaseOpPropria;
                }
                dgvDetalhesPesquisa.Rows.Add(new object[] { "", "", "", "", "TOTAIS:", "", qtdLocacaoTotalNota.ToString("N3"), vlBaseCalcStTotalNota, vlBaseOpPropriaTotalNota });
                dgvDetalhesPesquisa.Rows[dgvDetalhesPesquisa.RowCount - 2].DefaultCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                dgvDetalhesPesquisa.Rows[dgvDetalhesPesquisa.RowCount - 2].DefaultCellStyle.BackColor = Color.LightGreen;
                dgvDetalhesCadastro.AllowUserToAddRows = false;
            } catch (Exception ex) {
                Util.msnErro(ex.ToString());
            } 
        }//Fim preencheGridDetalhes

        /// <summary>
        /// Appends the grid row and the list entry together, keeping row index and list index
        /// aligned.
        /// </summary>
        public void addGridDetalhesCadastro(NotaEntradaItem nfEntradaItens) {
            try {
                if (nfEntradaDetalhes != null) {
                    dgvDetalhesCadastro.AllowUserToAddRows = true;
                    dgvDetalhesCadastro.ReadOnly = false;
                    dgvDetalhesCadastro.Rows.Add(new object[] { nfEntradaItens.NotaEntradaItemId,
                                                            nfEntradaItens.Produto.ProdutoId, nfEntradaItens.Produto.Codigo, nfEntradaItens.Produto.Descricao,
                                                            nfEntradaItens.Cfop.ToString(), nfEntradaItens.Cfop.CfopId, nfEntradaItens.QuantidadeProduto.ToString("N3"), 
                                                            nfEntradaItens.ValorBaseCalcSt, nfEntradaItens.ValorBaseOpPropria});
                    dgvDetalhesCadastro.AllowUserToAddRows = false;
                    lstDetalhesCadastro.Add(nfEntradaItens);
                }
            } catch (Exception ex) {
                Util.msnErro(ex.ToString());
            }            
        }//fim addGridDetalhesCadastro

        public void atualizaGridDetalhesCadastro(NotaEntradaItem nfEntradaItens) {
            // Overwrites only the CFOP text and id, quantity and both bases in cells 4 to 8 of the
            // current row; the code and description cells stay. The list entry at the same index
            // is then replaced.
            if (nfEntradaDetalhes != null) {
                try {
                    dgvDetalhesCadastro.CurrentRow.Cells[4].Value = nfEntradaDetalhes.Cfop.ToString();
                    dgvDetalhesCadastro.CurrentRow.Cells[5].Value = nfEntradaDetalhes.Cfop.CfopId;
                    dgvDetalhesCadastro.CurrentRow.Cells[6].Value = nfEntradaDetalhes.QuantidadeProduto.ToString("N3");
                    dgvDetalhesCadastro.CurrentRow.Cells[7].Value = nfEntradaDetalhes.ValorBaseCalcSt;
                    dgvDetalhesCadastro.CurrentRow.Cells[8].Value = nfEntradaDetalhes.ValorBaseOpPropria;
                    lstDetalhesCadastro[dgvDetalhesCadastro.CurrentRow.Index] = nfEntradaDetalhes;
                } catch (Exception ex) {
                    Util.msnErro(ex.ToString());
                }
            }
        }//Fim atualizaGridDetalhesCadastro()

        public void excluiGridDetalhesCadastro() {
            // The confirmation names the item by its code and description cells.
            string identificaItens = dgvDetalhesCadastro.CurrentRow.Cells[2].Value.ToString() +" - "+ dgvDetalhesCadastro.CurrentRow.Cells[3].Value.ToString();
            if (Util.msnConfirmacao("Confirma exclusão do item : " + identificaItens)) {
                // The list entry goes first, while CurrentRow still points at the row being
                // removed; with one row left the grid is cleared rather than removing a row.
                lstDetalhesCadastro.RemoveAt(dgvDetalhesCadastro.CurrentRow.Index);
                if (dgvDetalhesCadastro.RowCount <= 1) {
                    dgvDetalhesCadastro.Rows.Clear();
                } else {
                    dgvDetalhesCadastro.Rows.RemoveAt(dgvDetalhesCadastro.CurrentRow.Index);
                }
            }
        }//fim excluiGridDetalhes

        public void selecionaDetalhesPesquisa() {
            // Clearing the grid raises SelectionChanged with no current row.
            if (dgvMestre.CurrentRow != null && dgvMestre.CurrentRow.Cells[0].Value != null) {
                // The id cell of the current header row selects which items of lstDetalhes are
                // listed.
                preencherGridDetalhesPesquisa(int.Parse(dgvMestre.CurrentRow.Cells[0].Value.ToString()));
                dgvMestre.Focus();
            }
        }//Fim selecionaDetalhesPesquisa

        public void selecionaDetalhesCadastro() {
            // A row whose id cell is null is skipped and the item grid keeps its rows.
            if (dgvMestre.CurrentRow.Cells[0].Value != null) {
                preencherGridDetalhesCadastro(int.Parse(dgvMestre.CurrentRow.Cells[0].Value.ToString()));
                dgvMestre.Focus();
            }
        }//Fim selecionaDetalhesCadastro();

        public void preencheTelaDetalhes() {
            try {
                // Runs on each selection change in the item grid, copying its cells back into the
                // edit fields by position; the CFOP is chosen through the id in cell 5.
                if (dgvDetalhesCadastro.CurrentRow.Cells[0].Value != null) {
                    txtCdProduto.Text = dgvDetalhesCadastro.CurrentRow.Cells[2].Value.ToString();
                    txtDsProduto.Text = dgvDetalhesCadastro.CurrentRow.Cells[3].Value.ToString();
                    cmbCfop.SelectedValue = dgvDetalhesCadastro.CurrentRow.Cells[5].Value;
                    txtQtdProduto.Text = dgvDetalhesCadastro.CurrentRow.Cells[6].Value.ToString();
                    txtVlBaseCalcSt.Text = dgvDetalhesCadastro.CurrentRow.Cells[7].Value.ToString();
                    txtVlBaseOpProp.Text = dgvDetalhesCadastro.CurrentRow.Cells[8].Value.ToString();
                }
            } catch (Exception ex) {
                Util.msnErro(ex.ToString());
            }
        }//Fim PreencheTelaDetalhes

        public void preencheProduto() {
            // A null product shows an alert, clears the code and puts focus back on it, so a new
            // item cannot keep an unknown code.
            if (produtoLocalizado != null) {
                txtCdProduto.Text = produtoLocalizado.Codigo;
                txtDsProduto.Text = produtoLocalizado.Descricao;
            } else {
                Util.msnAlerta("Produto: " + txtCdProduto.Text + ", não cadastrado!");
                txtCdProduto.Text = String.Empty;
                txtCdProduto.Focus();
            }
        }//Fim preencheProduto

        private void localizaProduto() {
            // Resetting to null first means an empty code leaves no previous product behind, and
            // no message is shown for it.
            produtoLocalizado = null;
            if (!string.IsNullOrEmpty(txtCdProduto.Text)) {
                produtoLocalizado =produtoBll.getObjeto(txtCdProduto.Text);
                preencheProduto();
            }
        }//Fim localizaProduto

        private void cadastroProduto() {
            // FrmProduto.objSelecionado is taken even when null, in which case preencheProduto
            // shows the not-found alert.
            Util.OpenFormRetorno(new FrmProduto());
            produtoLocalizado = FrmProduto.objSelecionado;
            preencheProduto();
            if (cmbCfop.CanFocus) {
                cmbCfop.Focus();
            }
        }//Fim cadastroProduto
        private void preencheDsCfopPesquisa() {
            // With no selection the label keeps its previous description.
            if(cmbCfopPesquisa.SelectedItem != null) {
                lblDsCfop.Text = (cmbCfopPesquisa.SelectedItem as Cfop).Descricao;
            }
        }//fim preencheDsCfopPesquisa
        #endregion

        #region EVENTOS

        private void FrmNfEntrada_Shown(object sender, EventArgs e) {
            // Lookup setup runs on Shown, which WinForms raises only the first time the form is
            // displayed, so the lists load once per form.
            configuraComponente();
        }//Fim FrmNfEntrada_Shown

        private void dgvNf_SelectionChanged(object sender, EventArgs e) {
            // Mono raises SelectionChanged while the closed form disposes its grids.
            if (Disposing || IsDisposed) return;
            // The item grid is filled before the header is copied, and both read the same current
            // row.
            selecionaDetalhesPesquisa();
            selecionarMestre();
        }//fim dgvNf_SelectionChanged

        private void cmbCdFornecedor_SelectedIndexChanged(object sender, EventArgs e) {
            // Blank text means the combo was cleared, so no supplier lookup runs.
            if (!string.IsNullOrEmpty(cmbCdFornecedor.Text)) {
                selecionaFornecedor((int)cmbCdFornecedor.SelectedValue);
            }
        }//fim cmbCdFornecedor_SelectedIndexChanged()

        private void cmbFornecedor_SelectedIndexChanged(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(cmbFornecedor.Text)) {
                selecionaFornecedor((int)cmbFornecedor.SelectedValue);
            }
        }//fim cmbFornecedor_SelectedIndexChanged()

        private void dgvDetalhesCadastro_SelectionChanged(object sender, EventArgs e) {
            preencheTelaDetalhes();
        }//Fim dgvDetalhesCadastro_SelectionChanged

        private void cmbCdFornecedor_DragLeave(object sender, EventArgs e) {
            // Bound to DragLeave, not Leave, so it runs only when a drag operation leaves this
            // combo.
            if (cmbCdFornecedor.SelectedItem != null && btnIncluirDetalhes.CanFocus) {
                btnIncluirDetalhes.Focus();
            }
        }

        private void cmbFornecedor_Leave(object sender, EventArgs e) {
            if (cmbFornecedor.SelectedItem != null && btnIncluirDetalhes.CanFocus) {
                btnIncluirDetalhes.Focus();
            }
        }//FimcmbFornecedor_Leave

        private void txtVlBaseOpProp_Leave(object sender, EventArgs e) {
            // Leaving the last item field moves focus to the item save button.
            if (btnSalvarDetalhes.CanFocus) {
                btnSalvarDetalhes.Focus();
            }
        }//Fim txtVlBaseOpProp_Leave

        private void txtCdProduto_Leave(object sender, EventArgs e) {
            // Leaving the code field looks the product up, filling the description or alerting
            // when the code is unknown.
            localizaProduto();
        }//Fim txtCdProduto_Leave

        private void btnCadProduto_Click(object sender, EventArgs e) {
            cadastroProduto();
        }//Fim btnCadProduto_Click

        private void dgvMestre_DoubleClick(object sender, EventArgs e) {
            alterarMestre();
        }//Fim dgvMestre_DoubleClick

        private void cmbCfopPesquisa_SelectedIndexChanged(object sender, EventArgs e) {
            preencheDsCfopPesquisa();
        }//Fim cmbCfopPesquisa_SelectedIndexChanged

        private void btnCadFornecedor_Click(object sender, EventArgs e) {
            cadastroForCli();
        }//Fim btnCadFornecedor_Click

        private void dgvDetalhesPesquisa_DoubleClick(object sender, EventArgs e) {
            // Double-clicking an item opens the edit of the header currently selected in
            // dgvMestre.
            alterarMestre();
        }

        #endregion

    }//Fim FrmNfEntrada
}//Fim Aplicacao

/*
 * Runs the outgoing-invoice screen on top of the generic master-detail form, whose overridden
 * incluir, alterar, salvar, excluir and pesquisar hooks edit an invoice header and its item list.
 * A search loads all matching items into lstDetalhes and the headers into dgvMestre. Selecting a
 * header row filters lstDetalhes into the read-only item grid, and editing copies that invoice's
 * items into lstDetalhesCadastro, which stays index-aligned with dgvDetalhesCadastro. Item edits
 * touch only that list and grid until salvarMestre sends the whole invoice with its items to the
 * BLL. Grid cells are read back by fixed column index, so the designer's column order is part of
 * the contract, and the combos are filled asynchronously when the form is first shown.
 */
using ZalvoVio.bll;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalvoVio.enumerators;
using ApSelbeMexCat17.view.generico;
using ZalvoVio.entity;

namespace ApSelbeMexCat17.view
{
    public partial class FrmNfSaida : FrmGenericoMestreDetalhe
    {
        /// <summary>
        /// Static, so it is shared by every instance of this form. It holds the product found by
        /// code or picked in the product form, and salvarDetalhes puts this same object into each
        /// new item. It is null after a lookup that finds nothing.
        /// </summary>
        public static Produto produtoLocalizado = new Produto();

        /// <summary>
        /// Item built by the last salvarDetalhes call; addGridDetalhesCadastro and
        /// atualizaGridDetalhesCadastro check this field, not their argument, before acting.
        /// </summary>
        private NotaSaidaItem nfSaidaDetalhes;
        /// <summary>
        /// Items of the invoice being edited, and the list sent as NotaSaida.Itens on save. Row i
        /// of dgvDetalhesCadastro corresponds to element i, because updates and deletes index this
        /// list by the grid's current row index.
        /// </summary>
        List<NotaSaidaItem> lstDetalhesCadastro = new List<NotaSaidaItem>();
        /// <summary>
        /// Every item returned by the last search, for all listed invoices; both detail grids are
        /// filled by filtering this list on the invoice id instead of querying again.
        /// </summary>
        List<NotaSaidaItem> lstDetalhes = new List<NotaSaidaItem>();
        /// <summary>
        /// Header rebuilt from the cells of the current dgvMestre row by selecionarMestre.
        /// NotaSaidaId 0 means no row is selected, and alterarMestre and excluirMestre refuse to
        /// act on it.
        /// </summary>
        private NotaSaida nfSaidaSelecionada = new NotaSaida();

        /// <summary>
        /// Set to Nao by incluirDetalhes and to Sim by alterarDetalhes; salvarDetalhes appends a
        /// new row when it is Nao and overwrites the current row otherwise.
        /// </summary>
        EnumSimNao estaIncluindoItem;

        ProdutoBll produtoBll;
        ForCliBll forCliBll;
        CfopBll cfopBll;
        ReducaoZBll reducaoZBll;
        NfSaidaBll nfSaidaBll;
        NfSaidaItensBll nfSaidaItensBll;

        /// <summary>
        /// The BLL objects are created before InitializeComponent, so they exist before any
        /// designer-wired handler can fire; loading data waits for the Shown event.
        /// </summary>
        public FrmNfSaida()
        {
            produtoBll = new ProdutoBll();
            forCliBll = new ForCliBll();
            cfopBll = new CfopBll();
            reducaoZBll = new ReducaoZBll();
            nfSaidaBll = new NfSaidaBll();
            nfSaidaItensBll = new NfSaidaItensBll();

            InitializeComponent();
            lblTituloForm.Text = " Nota Fiscal de Saída";
            preparaTabsPesquisa();
        }

        /// <summary>
        /// Runs once from the Shown handler. DisplayMember and ValueMember are set here, before the
        /// fill methods assign each DataSource, so the bindings pick up these members.
        /// </summary>
        private void configuracao()
        {
            lblTodosRegistros.Text = Util.msnListaTodosRegistros;
            
            cmbCdCliente.DisplayMember = "Codigo";
            cmbCdCliente.ValueMember = "ForCliId";
            Util.configuraPadraoComboBoxFiltrar(cmbCdCliente);

            cmbCliente.DisplayMember = "RazaoSocial";
            cmbCliente.ValueMember = "ForCliId";
            Util.configuraPadraoComboBoxFiltrar(cmbCliente);

            cmbFornecedorPesquisa.DisplayMember = "ToString()";
            cmbFornecedorPesquisa.ValueMember = "ForCliId";
            Util.configuraPadraoComboBoxFiltrar(cmbFornecedorPesquisa);

            cmbCfop.DisplayMember = "ToString()";
            cmbCfop.ValueMember = "CfopId";
            Util.configuraPadraoComboBoxFiltrar(this.cmbCfop);

            cmbCfopPesquisa.DisplayMember = "ToString()";
            cmbCfopPesquisa.ValueMember = "CfopId";
            Util.configuraPadraoComboBoxFiltrar(cmbCfopPesquisa);

            cmbReducaoZ.DisplayMember = "NumeroContadorReducaoZ";
            cmbReducaoZ.ValueMember = "ReducaoZId";
            Util.configuraPadraoComboBoxFiltrar(this.cmbReducaoZ);

            Util.configuracaoPadraoDataGridView(dgvMestre, DataGridViewAutoSizeColumnsMode.Fill);
            Util.configuracaoPadraoDataGridView(this.dgvDetalhesPesquisa, DataGridViewAutoSizeColumnsMode.Fill);
            Util.configuracaoPadraoDataGridView(this.dgvDetalhesCadastro, DataGridViewAutoSizeColumnsMode.Fill);
            // The three async fillers return at their first await, so configuracao finishes before
            // their data arrives; each one reports its own errors in its catch block.
            preencheCmbForCliPesquisa();            
            preencheCmbCfop();
            preencheCmbMes();
            preencheCmbLeituraZ();
        }

        private async void preencheCmbForCliPesquisa()
        {
            try
            {
                // The query runs on a worker thread with a null filter, and the same list instance
                // then feeds all three client combos below.
                List<ForCli> forCliPesquisa = await Task.Run(() => { return forCliBll.Get(null); });
                // The search combos' filter pages are detached: under Mono they bind only with a
                // binding context. The supplier's is its own, so it doesn't follow the edit combos.
                cmbFornecedorPesquisa.BindingContext = new BindingContext();
                cmbFornecedorPesquisa.DataSource = forCliPesquisa;
                cmbFornecedorPesquisa.SelectedIndex = -1;

                // cmbCliente and cmbCdCliente share this list and the form's binding context, so
                // they share one currency position: choosing a name also moves the code combo, and
                // the reverse.
                cmbCliente.DataSource = forCliPesquisa;
                cmbCliente.SelectedIndex = -1;

                cmbCdCliente.DataSource = forCliPesquisa;
                cmbCdCliente.SelectedIndex = -1;
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        private async void preencheCmbCfop()
        {
            try
            {
                Cfop cfopPesquisa = new Cfop();
                // The CFOP list is limited to TipoCfop S; the edit combo's list is fetched on a
                // worker thread, the search combo's by a second, synchronous call.
                cfopPesquisa.TipoCfop = EnumTipoNota.S;
                cmbCfop.DataSource = await Task.Run(() => { return cfopBll.Get(cfopPesquisa); });
                cmbCfopPesquisa.BindingContext = BindingContext;
                // A separate list object gives cmbCfopPesquisa its own currency position even
                // under the form's binding context, so choosing a search CFOP does not move
                // cmbCfop.
                cmbCfopPesquisa.DataSource = cfopBll.Get(cfopPesquisa);
                cmbCfop.SelectedItem = null;
                cmbCfopPesquisa.SelectedItem = null;
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        private async void preencheCmbLeituraZ()
        {
            try
            {
                cmbReducaoZ.DataSource = await Task.Run(() =>
                {
                    // Loads the Z reductions of the selected reference period; GetHashCode on the
                    // month enum returns its underlying integer, which is passed as the month
                    // number.
                    return reducaoZBll.ObterPorReferencia(PeriodoSelecionado.Mes.GetHashCode(), PeriodoSelecionado.Ano);
                });                
                cmbReducaoZ.SelectedIndex = -1;
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        private void preencheCmbMes()
        {
            try
            {
                // Enum.GetValues lists the especie values in ascending order of their underlying
                // value; cmbEspecie_SelectedIndexChanged relies on that order, showing the Z
                // reduction fields for any index above 0.
                this.cmbEspecie.DataSource = Enum.GetValues(typeof(EnumEspecie));
                cmbEspecie.SelectedItem = 0;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #region Funcoes 

        #region Mestre
        /// <summary>
        /// A txtId of "0" marks a new invoice: salvarMestre parses it into NotaSaidaId 0. The item
        /// list starts empty, and the emission date starts at the first day of the selected period.
        /// </summary>
        public override void incluirMestre()
        {
            base.incluirMestre();
            txtId.Text = "0";
            lstDetalhesCadastro = new List<NotaSaidaItem>();
            cdtEmissao.Value = PeriodoSelecionado.PrimeiroDiaReferencia;
            if (cdtEmissao.CanFocus)
            {
                cdtEmissao.Focus();
            }
        }

        public override void alterarMestre()
        {
            // The id comes from the last row selection; after a search or a delete it stays 0
            // until the user chooses a row again.
            if (nfSaidaSelecionada.NotaSaidaId > 0)
            {
                base.alterarMestre();
                if (cdtEmissao.CanFocus)
                {
                    cdtEmissao.Focus();
                }
                // Fills the header fields from nfSaidaSelecionada, then rebuilds the editable item
                // list from lstDetalhes for the current header row.
                preencheTelaMestre();
                selecionaDetalhesCadastro();
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override void salvarMestre()
        {
            try
            {
                // The especie is checked first, because the cast of SelectedValue to EnumEspecie
                // below needs a chosen item.
                if (this.cmbEspecie.SelectedItem == null)
                {
                    Util.msnAlerta("Campo especie inválido!");
                    this.cmbEspecie.Focus();
                    return;
                }
                // An invoice with no items is rejected here, without calling the BLL.
                if (lstDetalhesCadastro.Count > 0)
                {
                    NotaSaida nfSaida = new NotaSaida();
                    // This is 0 for a new invoice, as set by incluirMestre; otherwise it is the id
                    // written by preencheTelaMestre.
                    nfSaida.NotaSaidaId = int.Parse(txtId.Text);
                    // With no date entered, the invoice takes today's date, not the period's first
                    // day.
                    nfSaida.DataEmissao = cdtEmissao.Value != null ? cdtEmissao.Value.Value : DateTime.Now.Date;
                    nfSaida.Serie = (decimal)txtSerie.Value;
                    nfSaida.NumeroNota = (decimal)txtNrNf.Value;
                    // Empty client text sends a null ForCli; otherwise the object currently
                    // selected in cmbCliente is sent.
                    nfSaida.ForCli = string.IsNullOrEmpty(cmbCliente.Text) ? null : (ForCli)cmbCliente.SelectedItem;
                    nfSaida.EmpresaId = PeriodoSelecionado.EmpresaId;
                    nfSaida.Itens = lstDetalhesCadastro;
                    nfSaida.Especie = (EnumEspecie)cmbEspecie.SelectedValue;
                    // Only ECF invoices are given the chosen Z reduction; for other especies
                    // ReducaoZ keeps whatever a new NotaSaida holds.
                    if (nfSaida.Especie == EnumEspecie.ECF)
                    {
                        nfSaida.ReducaoZ = (ReducaoZ)cmbReducaoZ.SelectedItem;
                    }
                    // Salvar reports rule violations through RetornaInconsistencia instead of
                    // throwing; the control name it returns is used to focus the offending field
                    // inside pnlCadastro.
                    nfSaidaBll.Salvar(nfSaida);
                    if (RetornaInconsistencia.existeInconsistencia())
                    {
                        Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                        Util.msnAlerta(RetornaInconsistencia.mensagem);
                    }
                    else
                    {
                        base.salvarMestre();
                        // Searching by the saved number refreshes the grid with the saved invoice.
                        // pesquisarMestre reads its search fields before its first await, so
                        // emptying the box right after the call does not change that search.
                        txtNrNfPesquisa.Text = nfSaida.NumeroNota.ToString();
                        pesquisarMestre();
                        txtNrNfPesquisa.Text = string.Empty;
                    }
                }
                else
                {
                    Util.msnAlerta("Nota Fiscal sem itens, não pode ser salva!");
                }
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        public override void excluirMestre()
        {
            NotaSaida nfSaida = new NotaSaida();
            if (nfSaidaSelecionada.NotaSaidaId > 0)
            {
                // The confirmation text shows the invoice number and the client name taken from
                // the selected row.
                if (Util.msnConfirmacaoExclusaoRegistro("Nº NF: " + nfSaidaSelecionada.NumeroNota.ToString(), nfSaidaSelecionada.ForCli.RazaoSocial))
                {
                    try
                    {
                        nfSaidaBll.Excluir(nfSaidaSelecionada.NotaSaidaId);                                                
                        // Nulling the id cell makes selecionarMestre and selecionaDetalhesPesquisa
                        // ignore this row while the grid is reloaded.
                        dgvMestre.CurrentRow.Cells[0].Value = null;                        
                        base.excluirMestre();
                        pesquisarMestre();
                    }
                    catch (Exception g)
                    {
                        Util.msnErro(g.ToString());
                    }
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        /// <summary>
        /// Builds the filter from whichever search fields are filled and reloads the grids. The
        /// search is skipped only when a product code, customer or CFOP was typed but not found;
        /// the grids then keep their previous content.
        /// </summary>
        public override async void pesquisarMestre()
        {
            // nfSaida is the filter: each filled search field sets one of its members, and unless
            // a lookup returns early, the period filter is added as well.
            NotaSaida nfSaida = new NotaSaida();
            NotaSaidaItem nfSaidaItens = new NotaSaidaItem();
            bool filtra = true;
            if (txtNrNfPesquisa.Value > 0)
            {
                nfSaida.NumeroNota = (decimal)txtNrNfPesquisa.Value;
                filtra = true;
            }
            if (!string.IsNullOrEmpty(cmbFornecedorPesquisa.Text))
            {
                // Typed text that matches no list entry leaves SelectedValue null, so the search
                // stops with a message instead of running without the client filter.
                if (cmbFornecedorPesquisa.SelectedValue == null)
                {
                    Util.msnInformacao("Cliente: " + cmbFornecedorPesquisa.Text + ", não cadastrado!");
                    return;
                }
                nfSaida.ForCli.ForCliId = (int)cmbFornecedorPesquisa.SelectedValue;
                filtra = true;
            }
            if (!string.IsNullOrEmpty(txtCdProdutoPesquisa.Text))
            {
                // The product is looked up synchronously by its code before the search starts.
                Produto produto = produtoBll.getObjeto(txtCdProdutoPesquisa.Text);
                if (produto != null)
                {
                    nfSaida.produto = produto;
                    filtra = true;
                }
                else
                {
                    filtra = false;
                    Util.msnInformacao("Produto: " + txtCdProdutoPesquisa.Text + ", não cadastrado!");
                }
            }
            if (!string.IsNullOrEmpty(cmbCfopPesquisa.Text))
            {
                if (cmbCfopPesquisa.SelectedItem == null)
                {
                    Util.msnInformacao("CFOP: " + cmbCfopPesquisa.Text + ", não cadastrado!");
                    return;
                }
                nfSaida.cfop.CfopId = (cmbCfopPesquisa.SelectedItem as Cfop).CfopId;
                filtra = true;
            }
            nfSaida.filtroPeriodoPesquisa = filtroPeriodoPesquisa;
            try
            {
                Util.msnAguardando(this, "");
                if (filtra)
                {
                    nfSaidaItens.NotaSaida = nfSaida;
                    // Items are fetched first into lstDetalhes; the item grid later filters them
                    // by invoice id without another query.
                    lstDetalhes = await Task.Run(() => { return nfSaidaItensBll.getListObjeto(nfSaidaItens); });
                    dgvMestre.Rows.Clear();
                    // Resetting the selected id forces the user to pick a row again before editing
                    // or deleting.
                    nfSaidaSelecionada.NotaSaidaId = 0;
                    dgvDetalhesPesquisa.Rows.Clear();
                    dgvDetalhesCadastro.Rows.Clear();
                    // Rows are added while AllowUserToAddRows is true, and it is switched off
                    // again after the loop.
                    dgvMestre.AllowUserToAddRows = true;
                    dgvMestre.ReadOnly = false;
                    foreach (var item in await Task.Run(() =>
                    {
                        return nfSaidaBll.Get(nfSaida);
                    }))
                    {
                        // DoEvents lets the window repaint between rows of a large result.
                        Application.DoEvents();
                        // The cell order must match the dgvMestre columns: id, series, number,
                        // date, client id, client name, especie name and Z reduction id. Series 0
                        // shows as blank and 5 as "005", and a missing Z reduction is stored as 0.
                        dgvMestre.Rows.Add(
                        item.NotaSaidaId,
                        item.Serie > 0M ? item.Serie.ToString("000") : "",
                        item.NumeroNota,
                        item.DataEmissao.ToString("dd/MM/yyyy"),
                        item.ForCli.ForCliId,
                        item.ForCli.RazaoSocial,
                        item.Especie.ToString(),
                        item.ReducaoZ != null ? item.ReducaoZ.ReducaoZId : 0);
                    }
                    dgvMestre.AllowUserToAddRows = false;
                    dgvMestre.Focus();
                }
                // The waiting indicator is also closed in finally, so it goes away on both success
                // and error.
                Util.destroiAguardando();
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
            finally
            {
                Util.destroiAguardando();
            }
        }

        /// <summary>
        /// Copies nfSaidaSelecionada into the header fields. Setting the client selects it in both
        /// client combos and fills CNPJ, state registration, municipality and UF.
        /// </summary>
        public void preencheTelaMestre()
        {
            try
            {
                if (nfSaidaSelecionada != null)
                {
                    txtId.Text = nfSaidaSelecionada.NotaSaidaId.ToString();
                    cdtEmissao.Value = nfSaidaSelecionada.DataEmissao;
                    txtSerie.Text = nfSaidaSelecionada.Serie.ToString();
                    txtNrNf.Text = nfSaidaSelecionada.NumeroNota.ToString();
                    selecionaFornecedor(nfSaidaSelecionada.ForCli.ForCliId);
                    this.cmbEspecie.SelectedItem = nfSaidaSelecionada.Especie;
                    if (nfSaidaSelecionada.Especie == EnumEspecie.ECF)
                    {
                        // Only ECF invoices carry a Z reduction id, which selecionarMestre reads
                        // from the hidden grid column.
                        this.cmbReducaoZ.SelectedValue = nfSaidaSelecionada.ReducaoZ.ReducaoZId;
                    }
                }
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        /// <summary>
        /// Sets both client combos to the id, then reads CNPJ, state registration, municipality and
        /// UF from cmbCliente's selected item. An id of 0 or less shows a message and leaves the
        /// fields as they were.
        /// </summary>
        private void selecionaFornecedor(int idForCli)
        {
            if (idForCli > 0)
            {
                cmbCliente.SelectedValue = idForCli;
                cmbCdCliente.SelectedValue = idForCli;
                txtCnpj.Text = (cmbCliente.SelectedItem as ForCli).Cnpj;
                txtInscEstadual.Text = (cmbCliente.SelectedItem as ForCli).InscricaoEstadual;
                txtMunicipio.Text = (cmbCliente.SelectedItem as ForCli).Endereco.Municipio.NomeMunicipio;
                txtUf.Text = (cmbCliente.SelectedItem as ForCli).Endereco.Municipio.Uf.Sigla;
            }
            else
            {
                Util.msnInformacao("Fornecedor não encotrado!");
            }
        }

        /// <summary>
        /// Rebuilds nfSaidaSelecionada from the current row's cells by fixed index, in the order
        /// written by pesquisarMestre. A row whose id cell is null is skipped.
        /// </summary>
        public void selecionarMestre()
        {
            try
            {
                if (dgvMestre.RowCount > 0)
                {
                    if (dgvMestre.CurrentRow.Cells[0].Value != null)
                    {
                        nfSaidaSelecionada.NotaSaidaId = int.Parse(dgvMestre.CurrentRow.Cells[0].Value.ToString());
                        nfSaidaSelecionada.DataEmissao = DateTime.Parse(dgvMestre.CurrentRow.Cells[3].Value.ToString());
                        // A blank series cell, written for series 0, is read back as 0, and "005"
                        // parses to 5.
                        nfSaidaSelecionada.Serie = decimal.Parse((string.IsNullOrEmpty(dgvMestre.CurrentRow.Cells[1].Value.ToString()) ? "0" : dgvMestre.CurrentRow.Cells[1].Value.ToString()));
                        nfSaidaSelecionada.NumeroNota = decimal.Parse((dgvMestre.CurrentRow.Cells[2].Value.ToString()));
                        nfSaidaSelecionada.ForCli.ForCliId = int.Parse(dgvMestre.CurrentRow.Cells[4].Value.ToString());
                        nfSaidaSelecionada.ForCli.RazaoSocial = dgvMestre.CurrentRow.Cells[5].Value.ToString();
                        EnumEspecie enumTipoEspecie = new EnumEspecie();
                        // The especie cell holds the enum name; if it fails to parse, the enum's
                        // default value is kept.
                        Enum.TryParse(dgvMestre.CurrentRow.Cells[6].Value.ToString(),out enumTipoEspecie);
                        nfSaidaSelecionada.Especie = enumTipoEspecie;
                        if (enumTipoEspecie == EnumEspecie.ECF)
                        {
                            nfSaidaSelecionada.ReducaoZ.ReducaoZId = int.Parse(dgvMestre.CurrentRow.Cells[7].Value.ToString());
                        }
                    }
                }
                else
                {
                    Util.msnAlerta("Não existe(m), registros na grade!");
                }
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        /// <summary>
        /// Opens the client form, whose static objSelecionado carries the chosen client back; the
        /// client is applied only when it is not null. Focus then moves to adding items.
        /// </summary>
        private void cadastroForCli()
        {
            Util.OpenFormRetorno(new FrmForCli());
            if (FrmForCli.objSelecionado!=null)
            {
                selecionaFornecedor(FrmForCli.objSelecionado.ForCliId);
            }
            if (btnIncluirDetalhes.CanFocus)
            {
                btnIncluirDetalhes.Focus();
            }
        }
        #endregion

        #region Detalhes
        /// <summary>
        /// The code field and lookup button are enabled because a new item needs a product;
        /// alterarDetalhes disables them.
        /// </summary>
        public override void incluirDetalhes()
        {
            estaIncluindoItem = EnumSimNao.Nao;
            base.incluirDetalhes();
            if (txtCdProduto.CanFocus)
            {
                txtCdProduto.Focus();
            }
            txtCdProduto.Enabled = true;
            btnCadProduto.Enabled = true;
        }

        /// <summary>
        /// Editing keeps the item's product: the code field is locked, and localizaProduto reloads
        /// produtoLocalizado from the code shown so that salvarDetalhes reuses it.
        /// </summary>
        public override void alterarDetalhes()
        {
            estaIncluindoItem = EnumSimNao.Sim;
            base.alterarDetalhes();
            txtCdProduto.Enabled = false;
            btnCadProduto.Enabled = false;
            localizaProduto();
            if (cmbCfop.CanFocus)
            {
                cmbCfop.Focus();
            }
        }

        /// <summary>
        /// Builds a fresh item from the item fields, with id 0 and the shared produtoLocalizado as
        /// its product. The item is validated on its own, then appended or written over the current
        /// row; nothing is saved to the database here.
        /// </summary>
        public override void salvarDetalhes()
        {
            try
            {
                nfSaidaDetalhes = new NotaSaidaItem();                
                nfSaidaDetalhes.NotaSaidaItemId = 0;
                nfSaidaDetalhes.Produto = produtoLocalizado; 
                nfSaidaDetalhes.QuantidadeProduto = txtQtdProduto.Value;                
                nfSaidaDetalhes.ValorBaseCalculoSaida = txtVlBaseCalcSt.Value;
                nfSaidaDetalhes.Cfop = (Cfop)cmbCfop.SelectedItem;

                // A static check of the single item; a failure is reported through
                // RetornaInconsistencia, as in the header save.
                NfSaidaItensBll.consistenciaInsertUnitario(nfSaidaDetalhes);
                if (RetornaInconsistencia.existeInconsistencia())
                {
                    Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                    Util.msnAlerta(RetornaInconsistencia.mensagem);
                }
                else
                {
                    if (estaIncluindoItem == EnumSimNao.Nao)
                    {
                        addGridDetalhesCadastro(nfSaidaDetalhes);
                    }
                    else
                    {
                        atualizaGridDetalhesCadastro(nfSaidaDetalhes);
                    }
                    // base.salvarDetalhes runs only after a valid item has reached the grid.
                    base.salvarDetalhes();
                }
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        /// <summary>
        /// Removes the item from the edit list and grid only; nothing is deleted in the database
        /// here.
        /// </summary>
        public override void excluirDetalhes()
        {
            excluiGridDetalhesCadastro();
            base.excluirDetalhes();
        }

        /// <summary>
        /// Lists the items in lstDetalhes that belong to the given invoice, then adds a totals row
        /// when the summed quantity or summed ST base is positive.
        /// </summary>
        public override void preencherGridDetalhesPesquisa(int idMestre)
        {
            decimal totalQtde = 0;
            decimal totalVlBaseCalcSt = 0;
            try
            {
                dgvDetalhesPesquisa.Rows.Clear();
                foreach (var item in lstDetalhes.FindAll(x => x.NotaSaida.NotaSaidaId == idMestre))
                {
                    // AllowUserToAddRows is turned on only when at least one item exists, so the
                    // placeholder new row sits last while the totals row is added.
                    dgvDetalhesPesquisa.AllowUserToAddRows = true;
                    dgvDetalhesPesquisa.ReadOnly = false;
                    dgvDetalhesPesquisa.Rows.Add(
                        item.NotaSaidaItemId,
                        item.Produto.ProdutoId,
                        item.Produto.Codigo,
                        item.Produto.Descricao,
                        (item.Cfop).ToString(),
                        item.Cfop.CfopId,
                        item.QuantidadeProduto.ToString("N3"),
                        item.ValorBaseCalculoSaida
                        );
                        totalQtde += item.QuantidadeProduto;
                        totalVlBaseCalcSt += item.ValorBaseCalculoSaida;
                }
                if (totalQtde > 0 || totalVlBaseCalcSt > 0)
                {
                    dgvDetalhesPesquisa.Rows.Add(
                       "",
                       "",
                       "",
                       "",
                       "TOTAIS:",
                       "",
                       totalQtde.ToString("N3"),
                       totalVlBaseCalcSt);
                    // RowCount - 2 skips the placeholder row to reach the totals row. For example,
                    // with 3 items, rows 0-2 are items, row 3 holds the totals and row 4 is the
                    // placeholder; RowCount is 5, so the index is 3.
                    dgvDetalhesPesquisa.Rows[dgvDetalhesPesquisa.RowCount - 2].DefaultCellStyle.Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Bold);
                    dgvDetalhesPesquisa.Rows[dgvDetalhesPesquisa.RowCount - 2].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                }
                dgvDetalhesPesquisa.AllowUserToAddRows = false;
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        /// <summary>
        /// Replaces lstDetalhesCadastro with the given invoice's items and lists them in
        /// dgvDetalhesCadastro in the same order, keeping grid rows and list indexes aligned.
        /// FindAll returns a new list that holds the same item objects as lstDetalhes.
        /// </summary>
        public override void preencherGridDetalhesCadastro(int idMestre)
        {
            decimal totalQtde = 0;
            decimal totalVlBaseCalcSt = 0;
            try
            {
                dgvDetalhesCadastro.Rows.Clear();                
                lstDetalhesCadastro = lstDetalhes.FindAll(x=> x.NotaSaida.NotaSaidaId == idMestre);
                foreach (var item in lstDetalhesCadastro)
                {
                    dgvDetalhesCadastro.AllowUserToAddRows = true;
                    dgvDetalhesCadastro.ReadOnly = false;
                    dgvDetalhesCadastro.Rows.Add(
                        item.NotaSaidaItemId,
                        item.Produto.ProdutoId,
                        item.Produto.Codigo,
                        item.Produto.Descricao,
                        (item.Cfop).ToString(),
                        item.Cfop.CfopId,
                        item.QuantidadeProduto.ToString("N3"),
                        item.ValorBaseCalculoSaida.ToString("N2")
                        );
                    totalQtde += item.QuantidadeProduto;
                    totalVlBaseCalcSt += item.ValorBaseCalculoSaida;
                }
                if (totalQtde > 0 || totalVlBaseCalcSt > 0)
                {
                    dgvDetalhesPesquisa.Rows.Add(
                       "",
                       "",
                       "",
                       "",
                       "TOTAIS:",
                       "",
                       totalQtde.ToString("N3"),
                       totalVlBaseCalcSt.ToString("N2"));
                }
                dgvDetalhesCadastro.AllowUserToAddRows = false;
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        /// <summary>
        /// Appends the row and the list item together so that row index and list index stay equal;
        /// the guard checks the field nfSaidaDetalhes, which salvarDetalhes has just set to this
        /// same item.
        /// </summary>
        public void addGridDetalhesCadastro(NotaSaidaItem nfSaidaItens)
        {
            try
            {
                if (nfSaidaDetalhes != null)
                {
                    dgvDetalhesCadastro.AllowUserToAddRows = true;
                    dgvDetalhesCadastro.ReadOnly = false;
                    dgvDetalhesCadastro.Rows.Add(
                       nfSaidaItens.NotaSaidaItemId,
                       nfSaidaItens.Produto.ProdutoId,
                       nfSaidaItens.Produto.Codigo,
                       nfSaidaItens.Produto.Descricao,
                       (nfSaidaItens.Cfop).ToString(),
                       nfSaidaItens.Cfop.CfopId,
                       nfSaidaItens.QuantidadeProduto.ToString("N3"),
                       nfSaidaItens.ValorBaseCalculoSaida.ToString("N2")
                       );
                    dgvDetalhesCadastro.AllowUserToAddRows = false;
                    lstDetalhesCadastro.Add(nfSaidaItens);
                }
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        /// <summary>
        /// Overwrites the CFOP text, CFOP id, quantity and ST base of the current row and replaces
        /// the list item at the same index; the id and product cells keep their values.
        /// </summary>
        public void atualizaGridDetalhesCadastro(NotaSaidaItem nfSaidaItens)
        {
            if (nfSaidaDetalhes != null)
            {
                try
                {
                    dgvDetalhesCadastro.CurrentRow.Cells[4].Value = (nfSaidaDetalhes.Cfop).ToString();
                    dgvDetalhesCadastro.CurrentRow.Cells[5].Value = nfSaidaDetalhes.Cfop.CfopId;
                    dgvDetalhesCadastro.CurrentRow.Cells[6].Value = nfSaidaDetalhes.QuantidadeProduto.ToString("N3");
                    dgvDetalhesCadastro.CurrentRow.Cells[7].Value = nfSaidaDetalhes.ValorBaseCalculoSaida;
                    lstDetalhesCadastro[dgvDetalhesCadastro.CurrentRow.Index] = nfSaidaDetalhes;
                }
                catch (Exception e)
                {
                    Util.msnErro(e.ToString());
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, naming the product code and description from the current row,
        /// then removes the list item and the grid row at the same index.
        /// </summary>
        public void excluiGridDetalhesCadastro()
        {
            string nomeProduto = (dgvDetalhesCadastro.CurrentRow.Cells[2].Value.ToString() +
                " - " + dgvDetalhesCadastro.CurrentRow.Cells[3].Value.ToString());

            if (Util.msnConfirmacao("Confirma exclusão do item : " + nomeProduto))
            {
                lstDetalhesCadastro.RemoveAt(dgvDetalhesCadastro.CurrentRow.Index);
                // With one row or fewer, the grid is cleared instead of removing the current row.
                if (dgvDetalhesCadastro.RowCount <= 1)
                {
                    dgvDetalhesCadastro.Rows.Clear();
                }
                else
                {
                    dgvDetalhesCadastro.Rows.RemoveAt(dgvDetalhesCadastro.CurrentRow.Index);
                }
            }
        }

        public void selecionaDetalhesPesquisa()
        {
            // Clearing the grid raises SelectionChanged with no current row.
            if (dgvMestre.CurrentRow != null && dgvMestre.CurrentRow.Cells[0].Value != null)
            {
                preencherGridDetalhesPesquisa(int.Parse(dgvMestre.CurrentRow.Cells[0].Value.ToString()));
                dgvMestre.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the editable item list and grid for the invoice in the current header row.
        /// </summary>
        public void selecionaDetalhesCadastro()
        {
            if (dgvMestre.CurrentRow.Cells[0].Value != null)
            {
                preencherGridDetalhesCadastro(int.Parse(dgvMestre.CurrentRow.Cells[0].Value.ToString()));
                dgvMestre.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Copies the current edit-grid row back into the item fields by cell index; the CFOP is
        /// chosen by its id in hidden column 5.
        /// </summary>
        public void preencheTelaDetalhes()
        {
            try
            {
                if (dgvDetalhesCadastro.CurrentRow.Cells[0].Value != null)
                {
                    txtCdProduto.Text = dgvDetalhesCadastro.CurrentRow.Cells[2].Value.ToString();
                    txtDsProduto.Text = dgvDetalhesCadastro.CurrentRow.Cells[3].Value.ToString();
                    cmbCfop.SelectedValue = dgvDetalhesCadastro.CurrentRow.Cells[5].Value;
                    txtQtdProduto.Text = dgvDetalhesCadastro.CurrentRow.Cells[6].Value.ToString();
                    txtVlBaseCalcSt.Text = dgvDetalhesCadastro.CurrentRow.Cells[7].Value.ToString();
                }
            }
            catch (Exception e)
            {
                Util.msnErro(e.ToString());
            }
        }

        #region Produto
        /// <summary>
        /// Shows the found product's code and description. When no product was found, it raises an
        /// alert, clears the code and returns focus to the code field.
        /// </summary>
        public void preencheProduto()
        {
            if (produtoLocalizado != null)
            {
                txtCdProduto.Text = produtoLocalizado.Codigo;
                txtDsProduto.Text = produtoLocalizado.Descricao;
            }
            else
            {
                Util.msnAlerta("Produto: " + txtCdProduto.Text + ", não cadastrado!");
                txtCdProduto.Text = string.Empty;
                txtCdProduto.Focus();
            }
        }

        /// <summary>
        /// Clears the previous product first. An empty code then leaves produtoLocalizado null with
        /// no message, and a code that finds nothing triggers the alert in preencheProduto.
        /// </summary>
        private void localizaProduto()
        {
            produtoLocalizado = null;
            if (!string.IsNullOrEmpty(txtCdProduto.Text))
            {
                produtoLocalizado = produtoBll.getObjeto(txtCdProduto.Text);
                preencheProduto();
            }
        }

        /// <summary>
        /// Opens the product form and takes FrmProduto.objSelecionado; when that is null,
        /// preencheProduto shows the not-registered alert.
        /// </summary>
        private void cadastroProduto()
        {
            Util.OpenFormRetorno(new FrmProduto());
            produtoLocalizado = FrmProduto.objSelecionado;
            preencheProduto();
            if (cmbCfop.CanFocus)
            {
                cmbCfop.Focus();
            }
        }
        #endregion

        #region Cfop

        /// <summary>
        /// Shows the description of the selected search CFOP; when the selection is cleared, the
        /// label keeps its previous text.
        /// </summary>
        private void preencheDsCfopPesquisa()
        {
            if (cmbCfopPesquisa.SelectedItem != null)
            {
                this.lblDsCfop.Text = (cmbCfopPesquisa.SelectedItem as Cfop).Descricao;
            }
        }
        #endregion
        #endregion

        #region Eventos
        private void cmbCfopPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            preencheDsCfopPesquisa();
        }

        /// <summary>
        /// Data is loaded on Shown, after the form and its controls exist.
        /// </summary>
        private void FrmNfSaida_Shown(object sender, EventArgs e)
        {
            configuracao();
        }

        private void dgvNf_SelectionChanged(object sender, EventArgs e)
        {
            // Mono raises SelectionChanged while the closed form disposes its grids.
            if (Disposing || IsDisposed) return;
            // The item grid is filled first, then nfSaidaSelecionada is rebuilt from the same row.
            selecionaDetalhesPesquisa();
            selecionarMestre();
        }

        private void cmbCdCliente_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Empty text means nothing is chosen; otherwise SelectedValue is cast to int.
            if (!string.IsNullOrEmpty(cmbCdCliente.Text))
            {
                selecionaFornecedor((int)cmbCdCliente.SelectedValue);
            }
        }

        private void cmbCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbCliente.Text))
            {
                selecionaFornecedor((int)cmbCliente.SelectedValue);
            }
        }

        private void dgvDetalhesCadastro_SelectionChanged(object sender, EventArgs e)
        {
            preencheTelaDetalhes();            
        }

        /// <summary>
        /// Wired to DragLeave in the designer; once a client is chosen, focus moves to adding
        /// items.
        /// </summary>
        private void cmbCdCliente_DragLeave(object sender, EventArgs e)
        {
            if (cmbCdCliente.SelectedItem != null)
            {
                if (btnIncluirDetalhes.CanFocus)
                {
                    btnIncluirDetalhes.Focus();
                }
            }
        }

        private void cmbCliente_Leave(object sender, EventArgs e)
        {
            if (cmbCliente.SelectedItem != null)
            {
                if (btnIncluirDetalhes.CanFocus)
                {
                    btnIncluirDetalhes.Focus();
                }
            }
        }

        /// <summary>
        /// Moves focus to the save-item button when it can take focus.
        /// </summary>
        private void txtVlBaseCalcRed_Leave(object sender, EventArgs e)
        {
            if (btnSalvarDetalhes.CanFocus)
            {
                btnSalvarDetalhes.Focus();
            }
        }

        private void txtVlBaseCalcSaida_Leave(object sender, EventArgs e)
        {            
        }

        private void txtCdProduto_Leave(object sender, EventArgs e)
        {
            localizaProduto();
        }

        private void btnCadProduto_Click(object sender, EventArgs e)
        {
            cadastroProduto();
        }

        private void txtVlBaseOpProp_Leave(object sender, EventArgs e)
        {
            if (btnSalvarDetalhes.CanFocus)
            {
                btnSalvarDetalhes.Focus();
            }
        }

        /// <summary>
        /// A double-click on the header grid opens the current invoice for editing.
        /// </summary>
        private void dgvMestre_DoubleClick(object sender, EventArgs e)
        {
            alterarMestre();
        }

        private void btnCadFornecedor_Click(object sender, EventArgs e)
        {
            cadastroForCli();
        }

        private void dgvDetalhesPesquisa_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the item grid also opens the invoice in the current header row for
            // editing.
            alterarMestre();
        }

        private void cmbEspecie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Z reduction fields are shown for any especie after the first one in the list.
            cmbReducaoZ.Visible = cmbEspecie.SelectedIndex > 0;
            lblReducaoZ.Visible = cmbReducaoZ.Visible;
        }
        #endregion
    }
}

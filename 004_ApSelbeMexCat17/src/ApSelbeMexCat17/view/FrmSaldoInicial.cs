/*
 * Records per product and balance date a quantity and two base values, built on a generic register
 * form whose incluir, alterar, salvar, excluir and pesquisar hooks it overrides. The static
 * objSelecionado is the shared state: grid selection loads it through GetById, the product lookup
 * (leaving the code field or the picker button) sets its Produto, and salvar reads the product id
 * from it. Searching fetches rows from SaldoInicialBll.Get on a background task and then appends a
 * totals row. A successful save or delete sets objSelecionado to null, so incluir recreates it
 * before the next product lookup.
 */
namespace ApSelbeMexCat17.view{
    #region

    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using ZalvoVio.bll;
    using ZalvoVio.entity;
    using ZalvoVio.model;
    using QualeNiaPrimeComponentes.componentes;

    #endregion

    public partial class FrmSaldoInicial : generico.FrmGenericoCadastroPadrao{
        /// <summary>
        /// Static, so every instance of this form shares one value, also exposed through
        /// retornaObjSelecionado; it is null after a save or a delete, or when the grid has no
        /// current row.
        /// </summary>
        public static SaldoInicial objSelecionado = new SaldoInicial();
        private readonly ProdutoBll produtoBll;
        private readonly SaldoInicialBll saldoInicialBll;

        public FrmSaldoInicial(){
            this.produtoBll = new ProdutoBll();
            this.saldoInicialBll = new SaldoInicialBll();
            this.InitializeComponent();
        }

        public override void configuraComponentes(){
            base.configuraComponentes();

            this.lblTituloForm.Text = " Lançamento de Saldo Inicial";
            this.preparaTabsPesquisa();

            Util.configuracaoPadraoDataGridView(this.dgvPesquisa, DataGridViewAutoSizeColumnsMode.Fill);

            this.lblTodosRegistros.Text = Util.msnListaTodosRegistros;
        }

        public override void incluir(){
            base.incluir();

            this.txtId.Text = "0";
            // After a save or a delete, or with no row selected, there is no record to hold the
            // product looked up.
            objSelecionado = objSelecionado ?? new SaldoInicial();
            // A new balance defaults to the last reference day of the selected period.
            this.cdtSaldoProduto.Value = PeriodoSelecionado.UltimoDiaReferencia;
            // Product fields are enabled only for a new record; alterar disables them so an
            // existing balance keeps its product.
            this.txtCdProduto.Enabled = true;
            this.btnCadProduto.Enabled = true;
            if (this.txtCdProduto.CanFocus){
                this.txtCdProduto.Focus();
            }
        }

        public override void alterar(){
            // Null here means nothing was selected or the last save or delete cleared the
            // selection.
            if (objSelecionado != null){
                base.alterar();

                this.preencheTela(objSelecionado);
                this.txtCdProduto.Enabled = false;
                this.btnCadProduto.Enabled = false;
                if (this.cdtSaldoProduto.CanFocus){
                    this.cdtSaldoProduto.Focus();
                }
            }
            else{
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override void salvar(){
            var saldoInicial = new SaldoInicial();
            // The date check runs before anything else, so no record is built or sent without a
            // balance date.
            if (!this.cdtSaldoProduto.Value.HasValue){
                Util.msnAlerta("DATA SALDO, campo inválido!");
                return;
            }

            try{
                // Produto is set by selecionaProduto, cadastroProduto or a loaded record; null
                // means no product code was resolved.
                if (objSelecionado.Produto != null){
                    // txtId holds 0 from incluir or the loaded record's id from preencheTela.
                    saldoInicial.SaldoInicialId = Convert.ToInt32(this.txtId.Value);
                    saldoInicial.EmpresaId = PeriodoSelecionado.EmpresaId;
                    saldoInicial.Produto.ProdutoId = objSelecionado.Produto.ProdutoId;
                    saldoInicial.DataSaldo = this.cdtSaldoProduto.Value.Value;
                    saldoInicial.QuantidadeProduto = this.txtQtdProduto.Value;
                    saldoInicial.ValorBaseIcms = this.txtVlBaseIcms.Value;
                    saldoInicial.ValorBaseOpPropria = this.txtVlOpPropria.Value;

                    this.saldoInicialBll.Salvar(saldoInicial);

                    // Validation problems come back through RetornaInconsistencia rather than as
                    // exceptions; focus moves to the named control and the form stays in edit
                    // mode.
                    if (RetornaInconsistencia.existeInconsistencia()){
                        Util.focusControl(this.pnlCadastro, RetornaInconsistencia.nomeControl);
                        Util.msnAlerta(RetornaInconsistencia.mensagem);
                    }
                    else{
                        base.salvar();
                        // The search is filtered to the saved product's code so the grid shows
                        // that record, and the filter is cleared again afterwards.
                        this.txtCdProdutoPesquisa.Text = objSelecionado.Produto.Codigo;
                        this.pesquisar();
                        this.txtCdProdutoPesquisa.Text = string.Empty;
                        objSelecionado = null;
                    }
                }
                else{
                    Util.msnInformacaoRegistroNaoSelecionado();
                }
            }
            catch (Exception e){
                Util.msnErro(e.ToString());
            }
        }

        public override void excluir(){
            // SaldoInicialId > 0 rules out the blank record that incluir creates, which has never
            // been stored.
            if (objSelecionado != null && objSelecionado.SaldoInicialId > 0){
                if (Util.msnConfirmacaoExclusaoRegistro(objSelecionado.Produto.Codigo, objSelecionado.Produto.Descricao)){
                    try{
                        this.saldoInicialBll.Excluir(objSelecionado.SaldoInicialId);

                        objSelecionado = null;

                        base.excluir();
                        this.pesquisar();
                    }
                    catch (Exception e){
                        Util.msnErro(e.ToString());
                    }
                }
            }
            else{
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        /// <summary>
        /// async void, so the caller is not blocked; code after the await runs back on the UI
        /// thread, which the grid updates require.
        /// </summary>
        public override async void pesquisar(){
            base.pesquisar();
            Util.msnAguardando(this, "");

            var saldoInicial = new SaldoInicial();
            var qtdProdutoTotal = new decimal();
            var vlBaseIcmsTotal = new decimal();
            var vlBaseOpPropriaTotal = new decimal();

            try{
                // An empty search box leaves the product code unset, so no code filter is applied.
                if (this.txtCdProdutoPesquisa.Text != "")
                    saldoInicial.Produto.Codigo = this.txtCdProdutoPesquisa.Text;

                this.dgvPesquisa.Rows.Clear();

                var saldosProdutos = await Task<System.Collections.Generic.List<SaldoInicial>>.Run(() => this.saldoInicialBll.Get(saldoInicial));

                // While AllowUserToAddRows is true the grid keeps a placeholder new row at the
                // end, which the RowCount - 2 index below relies on.
                this.dgvPesquisa.AllowUserToAddRows = true;
                this.dgvPesquisa.ReadOnly = false;

                foreach (var saldoProduto in saldosProdutos){
                    // DoEvents lets pending UI messages, selection changes included, run between
                    // rows.
                    Application.DoEvents();

                    // The last column is the own-operation base per unit, e.g. 150.00 / 3 = 50.00;
                    // a zero quantity shows 0 instead of dividing. Quantity uses three decimals,
                    // the values the culture's default.
                    this.dgvPesquisa.Rows.Add(saldoProduto.SaldoInicialId,
                                               saldoProduto.Produto.ProdutoId,
                                               saldoProduto.Produto.Codigo,
                                               saldoProduto.Produto.Descricao,
                                               string.Format("{0:N3}", saldoProduto.QuantidadeProduto),
                                               string.Format("{0:N}", saldoProduto.ValorBaseIcms),
                                               string.Format("{0:N}", saldoProduto.ValorBaseOpPropria),
                                               string.Format("{0:N}", saldoProduto.QuantidadeProduto != 0 ? saldoProduto.ValorBaseOpPropria / saldoProduto.QuantidadeProduto : 0));

                    qtdProdutoTotal += saldoProduto.QuantidadeProduto;
                    vlBaseIcmsTotal += saldoProduto.ValorBaseIcms;
                    vlBaseOpPropriaTotal += saldoProduto.ValorBaseOpPropria;
                }

                if (this.dgvPesquisa.Rows.Count > 0){
                    // The totals row leaves the id cell null, so selecting it does not replace
                    // objSelecionado (see the null check in selecionaObjeto).
                    this.dgvPesquisa.Rows.Add(null,
                                               "",
                                               "",
                                               "TOTAIS:",
                                               string.Format("{0:N3}", qtdProdutoTotal),
                                               string.Format("{0:N}", vlBaseIcmsTotal),
                                               string.Format("{0:N}", vlBaseOpPropriaTotal));

                    // With the placeholder row last, RowCount - 2 is the totals row: 3 results +
                    // totals + placeholder = 5 rows, so index 3 gets bold text and a green
                    // background.
                    this.dgvPesquisa.Rows[this.dgvPesquisa.RowCount - 2].DefaultCellStyle.Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Bold);
                    this.dgvPesquisa.Rows[this.dgvPesquisa.RowCount - 2].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                }

                this.dgvPesquisa.AllowUserToAddRows = false;
                // The placeholder is gone now, so subtracting one leaves out the totals row: 3
                // results + totals = 4, reported as 3.
                this.setQtdRegistros(this.dgvPesquisa.Rows.Count - 1);
            }
            catch (Exception e){
                Util.msnErro(e.ToString());
                // The finally block still closes the waiting message after this return.
                return;
            }
            finally{
                Util.destroiAguardando();
            }
        }

        public static SaldoInicial retornaObjSelecionado(){
            return objSelecionado;
        }

        private void selecionaObjeto(){
            try{
                if (this.dgvPesquisa.CurrentRow != null){
                    // Column 0 is the hidden id; a null or empty value marks the totals row, which
                    // leaves the current selection as it was. Otherwise the full record is loaded
                    // again from the database.
                    if (this.dgvPesquisa.CurrentRow.Cells[0].Value != null && this.dgvPesquisa.CurrentRow.Cells[0].Value.ToString() != "")
                        objSelecionado =
                            this.saldoInicialBll.GetById(int.Parse(this.dgvPesquisa.CurrentRow.Cells[0].Value.ToString()));
                }
                else{
                    // No current row (for example, after Rows.Clear) clears the selection.
                    objSelecionado = null;
                }
            }
            catch (Exception e){
                Util.msnErro(e.ToString());
            }
        }

        private void preencheTela(SaldoInicial saldoInicial){
            try{
                this.txtId.Value = saldoInicial.SaldoInicialId;
                this.txtCdProduto.Text = saldoInicial.Produto.Codigo;
                this.txtDsProduto.Text = saldoInicial.Produto.Descricao;
                this.cdtSaldoProduto.Value = saldoInicial.DataSaldo;
                this.txtQtdProduto.Value = saldoInicial.QuantidadeProduto;
                this.txtVlBaseIcms.Value = saldoInicial.ValorBaseIcms;
                this.txtVlOpPropria.Value = saldoInicial.ValorBaseOpPropria;
            }
            catch (Exception e){
                Util.msnErro(e.ToString());
            }
        }

        public void preencheProduto(){
            // A failed lookup leaves Produto null and the code and description boxes unchanged.
            if (objSelecionado.Produto != null){
                    this.txtCdProduto.Text = objSelecionado.Produto.Codigo;
                    this.txtDsProduto.Text = objSelecionado.Produto.Descricao;
            }
        }

        public void selecionaProduto(){
            // Clearing first means an empty or unknown code leaves Produto null, so salvar refuses
            // to save.
            objSelecionado.Produto = null;

            if (!string.IsNullOrEmpty(this.txtCdProduto.Text)){
                objSelecionado.Produto = this.produtoBll.getObjeto(this.txtCdProduto.Text);

                if (objSelecionado.Produto != null){
                    var objSelec = new SaldoInicial();

                    // A product that already has a balance switches the form to editing that
                    // record instead of starting a second one.
                    objSelec = this.saldoInicialBll.retornaSaldoInicialExistente(objSelecionado.Produto.ProdutoId);

                    if(objSelec != null){
                        Util.msnInformacao("O produto: " + this.txtCdProduto.Text + ", já possui saldo!");
                        // The existing record replaces the one being built; alterar then fills
                        // every field and locks the product fields.
                        objSelecionado = objSelec;
                        this.alterar();
                    }
                }
            }
        }

        /// <summary>
        /// Each selection change re-queries the record by id.
        /// </summary>
        private void dgvPesquisa_SelectionChanged(object sender, EventArgs e){
            this.selecionaObjeto();
        }

        private void txtCdProduto_Leave(object sender, EventArgs e)
        {
            // selecionaProduto must run first, because preencheProduto only copies what it
            // resolved.
            this.selecionaProduto();
            this.preencheProduto();
        }

        private void cadastroProduto(){
            // After the product form returns, the product chosen there is read from its static
            // objSelecionado; a null result leaves the fields as they are.
            Util.OpenFormRetorno(new FrmProduto());
            objSelecionado.Produto = FrmProduto.objSelecionado;
            this.preencheProduto();
        }

        /// <summary>
        /// Wired to btnCadProduto in the designer; opens the product picker.
        /// </summary>
        private void btnCadFornecedor_Click(object sender, EventArgs e){
            this.cadastroProduto();
        }

        /// <summary>
        /// Double-clicking a row edits the record selected by the preceding SelectionChanged.
        /// </summary>
        private void dgvPesquisa_DoubleClick(object sender, EventArgs e){
            this.alterar();
        }
    }
}

/*
 * Loads a text import file, checks it, shows the good and bad records in two grids and writes the
 * good ones to the database. The enum value selected in the combo picks one of six branches at
 * every step, and each branch uses its own ArquivoImportacao field and BLL object. The steps run
 * in a fixed order: pick a file, verify it, then import. Verification creates a fresh
 * ArquivoImportacao, reads the file on a worker thread, fills both grids, and enables Importar
 * when there are correct records. Import sends getListaCorreta to the matching BLL, saves a log
 * and clears the correct list; incorrect records can also be written to a text file beside the
 * source or copied to an Excel workbook.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ApSelbeMexCat17.view
{
    public partial class FrmImportacao : Form
    {
        /// <summary>
        /// Full path of the file chosen in the dialog. Every verify method reads it, and
        /// gerarArquivoTextoComErros derives the error file name from it. It starts empty, so
        /// verifying before picking a file passes an empty path to ler.
        /// </summary>
        private string nmArquivo = string.Empty;

        /* ************************************************************************
        Importções
         * ************************************************************************/
        //Produto
        private ZalvoVioImportacao.abstracts.ArquivoImportacao<ZalvoVioImportacao.model.ProdutoImportacao, ZalvoVio.model.Produto> arquivoProduto; //Produto
        /// <summary>
        /// Each ArquivoImportacao field pairs an import row type with its model type. The grids are
        /// filled from getListaCorretaImportacao and getListaIncorretaImportacao, while the BLL
        /// receives getListaCorreta. A field stays null until its type is first verified, and every
        /// verification replaces it with a new instance.
        /// </summary>
        private ZalvoVioImportacao.abstracts.ArquivoImportacao<ZalvoVioImportacao.model.ForCliImportacao, ZalvoVio.model.ForCli> arquivoForCli; //Fornecedor e Cliente
        private ZalvoVioImportacao.abstracts.ArquivoImportacao<ZalvoVioImportacao.model.SaldoInicialImportacao, ZalvoVio.model.SaldoInicial> arquivoSaldoInicial; //Saldo Inicial
        private ZalvoVioImportacao.abstracts.ArquivoImportacao<ZalvoVioImportacao.model.NfEntradaImportacao, ZalvoVio.model.NotaEntrada> arquivoNfEntrada; //NF de Entrada
        private ZalvoVioImportacao.abstracts.ArquivoImportacao<ZalvoVioImportacao.model.NfSaidaImportacao, ZalvoVio.model.NotaSaida> arquivoNfSaida; //NF de Saída
        private ZalvoVioImportacao.abstracts.ArquivoImportacao<ZalvoVioImportacao.model.ReducaoZImportacao, ZalvoVio.model.ReducaoZ> arquivoReducaoZ; //Redução Z

        /* ************************************************************************
        BLL
         * ************************************************************************/
        private ZalvoVio.bll.NfSaidaBll nfSaidaBll;
        /// <summary>
        /// One BLL per import type. Each is created once in the constructor and reused by every
        /// import while the form is open; the two invoice BLLs also get an updateMassa pass after
        /// inserting.
        /// </summary>
        private ZalvoVio.bll.ReducaoZBll reducaoZBll;
        private ZalvoVio.bll.NfEntradaBll nfEntradaBll;
        private ZalvoVio.bll.SaldoInicialBll saldoInicialBll;
        private ZalvoVio.bll.ForCliBll forCliBll;
        private ZalvoVio.bll.ProdutoBll produtoBll;

        /// <summary>
        /// Builds the designer controls first, so the controls and the handlers wired to them
        /// exist, then creates the six BLL objects. Combo items and grid columns are not set here;
        /// that waits for the Shown event.
        /// </summary>
        public FrmImportacao()
        {
            InitializeComponent();

            /* ************************************************************************
             Instanciando BLL
             * ************************************************************************/
            this.nfSaidaBll = new ZalvoVio.bll.NfSaidaBll();
            this.reducaoZBll = new ZalvoVio.bll.ReducaoZBll();
            this.nfEntradaBll = new ZalvoVio.bll.NfEntradaBll();
            this.saldoInicialBll = new ZalvoVio.bll.SaldoInicialBll();
            this.forCliBll = new ZalvoVio.bll.ForCliBll();
            this.produtoBll = new ZalvoVio.bll.ProdutoBll();
        }

        /// <summary>
        /// Runs from the Shown handler. The combo is filled before the grid styles are set because
        /// binding its DataSource normally raises SelectedIndexChanged, and that handler builds the
        /// grid columns for the first enum value.
        /// </summary>
        private void configuraComponentes()
        {
            // Results always start on the Corretos tab.
            this.tabControl.SelectedIndex = 0;
            this.preencheCmbTipoImportacao();

            // The style returned by configuracaoPadraoDataGridView replaces the Gainsboro
            // alternating row style set in the designer, and the same call is made for both grids.
            this.dgvCorretos.AlternatingRowsDefaultCellStyle =
                ZalvoVioImportacao.abstracts.GridImportacao.configuracaoPadraoDataGridView(this.dgvCorretos);

            this.dgvIncorretos.AlternatingRowsDefaultCellStyle =
               ZalvoVioImportacao.abstracts.GridImportacao.configuracaoPadraoDataGridView(this.dgvIncorretos);

            // The MoveTela object is not kept in a field; only what its constructor does with the
            // title label and this form stays in effect.
            new ApSelbeMexCat17.Classes.MoveTela(lblTituloForm, this);
        }

        /// <summary>
        /// Binds the combo directly to the array of EnumTipoImportacao values, so SelectedValue is
        /// a boxed enum that the other methods unbox with a cast. The list shows the members in the
        /// enum's declaration order.
        /// </summary>
        private void preencheCmbTipoImportacao()
        {
            try
            {
                this.cmbTipoImportacao.DataSource = System.Enum.GetValues(typeof(ZalvoVio.enumerators.EnumTipoImportacao));
            }
            catch (Exception)
            {

                // The catch only rethrows, so any binding error reaches configuraComponentes and
                // the Shown handler unchanged.
                throw;
            }
        }

        /// <summary>
        /// Called only after the dialog returned OK. It records the chosen path, re-enables
        /// verification and wipes the previous file's grid rows and summary labels, so results from
        /// an earlier file are never shown next to a new one.
        /// </summary>
        private void selecionaArquivo()
        {
            // OpenFile returns a read stream for the chosen file; the non-null test gates all the
            // reset steps below.
            if (this.openFileDialog.OpenFile() != null)
            {
                this.lblArq.Text = this.openFileDialog.FileName;
                // The path goes to the label for display and to nmArquivo for the verify and
                // error-file steps.
                this.nmArquivo = this.openFileDialog.FileName;
                this.btnVerificarArquivo.Enabled = true;
                // Excel export stays off until a verification of this file finds incorrect
                // records.
                this.btnExcel.Enabled = false;
                this.btnExcel.Enabled = false;
                this.dgvCorretos.Rows.Clear();
                this.dgvIncorretos.Rows.Clear();
                this.limparResultadosVerificacao();
            }
        }

        /// <summary>
        /// Called on every combo selection change. For the chosen type it creates that type's grid
        /// builder and calls motagrid twice: once with EnumTipoGrid.Correto for dgvCorretos and
        /// once with EnumTipoGrid.Incorreto for dgvIncorretos. This gives both grids the column
        /// sets that the matching verify method later fills by position.
        /// </summary>
        private void selecionaTipoImportacao()
        {
            // SelectedValue is unboxed to the enum in every test, and each branch compares it with
            // one member. A value matching no branch leaves the grids as they were.
            if (ZalvoVio.enumerators.EnumTipoImportacao.Produto == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                ZalvoVioImportacao.grid.GridImportacaoProduto grid = new ZalvoVioImportacao.grid.GridImportacaoProduto();
                grid.motagrid(this.dgvCorretos, ZalvoVio.enumerators.EnumTipoGrid.Correto);
                grid.motagrid(this.dgvIncorretos, ZalvoVio.enumerators.EnumTipoGrid.Incorreto);
                // Summary labels from the previous type are cleared so they never describe a
                // column layout that is no longer shown.
                this.limparResultadosVerificacao();
            }
            else if (ZalvoVio.enumerators.EnumTipoImportacao.Cliente_Fornecedor == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                ZalvoVioImportacao.grid.GridImportacaoForCli grid = new ZalvoVioImportacao.grid.GridImportacaoForCli();
                grid.motagrid(this.dgvCorretos, ZalvoVio.enumerators.EnumTipoGrid.Correto);
                grid.motagrid(this.dgvIncorretos, ZalvoVio.enumerators.EnumTipoGrid.Incorreto);
                this.limparResultadosVerificacao();
            }
            else if (ZalvoVio.enumerators.EnumTipoImportacao.Saldo_Inicial == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                ZalvoVioImportacao.grid.GridImportacaoSaldoInicial grid = new ZalvoVioImportacao.grid.GridImportacaoSaldoInicial();
                grid.motagrid(this.dgvCorretos, ZalvoVio.enumerators.EnumTipoGrid.Correto);
                grid.motagrid(this.dgvIncorretos, ZalvoVio.enumerators.EnumTipoGrid.Incorreto);
                this.limparResultadosVerificacao();
            }
            else if (ZalvoVio.enumerators.EnumTipoImportacao.NF_Entrada == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                ZalvoVioImportacao.grid.GridImportacaoNfEntrada grid = new ZalvoVioImportacao.grid.GridImportacaoNfEntrada();
                grid.motagrid(this.dgvCorretos, ZalvoVio.enumerators.EnumTipoGrid.Correto);
                grid.motagrid(this.dgvIncorretos, ZalvoVio.enumerators.EnumTipoGrid.Incorreto);
                this.limparResultadosVerificacao();
            }
            else if (ZalvoVio.enumerators.EnumTipoImportacao.NF_Saida == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                ZalvoVioImportacao.grid.GridImportacaoNfSaida grid = new ZalvoVioImportacao.grid.GridImportacaoNfSaida();
                grid.motagrid(this.dgvCorretos, ZalvoVio.enumerators.EnumTipoGrid.Correto);
                grid.motagrid(this.dgvIncorretos, ZalvoVio.enumerators.EnumTipoGrid.Incorreto);
                this.limparResultadosVerificacao();
            }
            else if (ZalvoVio.enumerators.EnumTipoImportacao.ReducaoZ == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                ZalvoVioImportacao.grid.GridImportacaoReducaoZ grid = new ZalvoVioImportacao.grid.GridImportacaoReducaoZ();
                grid.motagrid(this.dgvCorretos, ZalvoVio.enumerators.EnumTipoGrid.Correto);
                grid.motagrid(this.dgvIncorretos, ZalvoVio.enumerators.EnumTipoGrid.Incorreto);
                this.limparResultadosVerificacao();
            }

            // Export is switched off on every selection change, whichever branch ran, until a new
            // verification turns it back on.
            this.btnExcel.Enabled = false;
            this.btnExcel.Enabled = false;
        }

        /// <summary>
        /// Checks the file as products. It reads the file off the UI thread, rebuilds both grids
        /// from the result, then updates the summary labels and the Importar and Excel buttons.
        /// Being async void, it hands control back to the caller at its first await, and its own
        /// catch reports any failure after that point.
        /// </summary>
        private async void verificaArquivoProduto()
        {
            // SelectedValue is tested for null before the unboxing cast, which would throw on
            // null. When the selected type is not Produto, the whole method does nothing.
            if (this.cmbTipoImportacao.SelectedValue != null
                && ZalvoVio.enumerators.EnumTipoImportacao.Produto == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                // A new reader is created on every verification, which discards the counters,
                // lists and verified flag of an earlier run. The assignment happens before the
                // first await, so the caller already sees the new instance when control returns to
                // it.
                this.arquivoProduto = new ZalvoVioImportacao.arquivo.ArquivoImportacaoProduto();

                try
                {
                    // A waiting message covers the read. It is removed right after the read and
                    // shown again with new text while the grids are filled.
                    ZalvoVio.entity.Util.msnAguardando(this, "Verificando Arquivo ...");

                    // ler runs on a thread-pool thread so the window keeps painting. After the
                    // await, execution continues on the UI thread, which the grid and label
                    // updates below require.
                    await Task.Run(() => this.arquivoProduto.ler(this.nmArquivo));

                    ZalvoVio.entity.Util.destroiAguardando();

                    /*
                     * GRID CORRETOS
                     */
                    this.dgvCorretos.Rows.Clear();

                    ZalvoVio.entity.Util.msnAguardando(this, "Escrevendo registros na Grade ...");

                    // Adding rows is allowed only while the loop runs and is switched off right
                    // after it, so the grid ends without a blank new-row line; ReadOnly is left
                    // false afterwards.
                    this.dgvCorretos.AllowUserToAddRows = true;
                    this.dgvCorretos.ReadOnly = false;

                    // Each record becomes one row whose values are placed by position. The
                    // argument order must match the columns motagrid created for
                    // EnumTipoGrid.Correto, or values land under the wrong headers.
                    foreach (var entidade in this.arquivoProduto.getListaCorretaImportacao())
                    {
                        // The loop runs on the UI thread, so DoEvents lets the window repaint and
                        // handle queued input between rows; clicks on other buttons can therefore
                        // run while the grid is still filling.
                        Application.DoEvents();

                        this.dgvCorretos.Rows.Add(
                            entidade.cdProduto,
                            entidade.ncm,
                            entidade.dsProduto,
                            entidade.vlAliquotaIcms,
                            entidade.unidadeMedida,
                            entidade.diaIncial,
                            entidade.mesIncial,
                            entidade.anoIncial,
                            entidade.diaFinal,
                            entidade.mesFinal,
                            entidade.anoFinal
                            );
                    }

                    this.dgvCorretos.AllowUserToAddRows = false;

                    /*
                     * GRID INCORRETOS
                     */
                    this.dgvIncorretos.Rows.Clear();

                    this.dgvIncorretos.AllowUserToAddRows = true;
                    this.dgvIncorretos.ReadOnly = false;

                    // The incorrect grid takes the same columns as the correct one plus the error
                    // message as the last column. Its column layout must match what motagrid
                    // builds for EnumTipoGrid.Incorreto.
                    foreach (var entidade in this.arquivoProduto.getListaIncorretaImportacao())
                    {
                        Application.DoEvents();

                        this.dgvIncorretos.Rows.Add(
                            entidade.cdProduto,
                            entidade.ncm,
                            entidade.dsProduto,
                            entidade.vlAliquotaIcms,
                            entidade.unidadeMedida,
                            entidade.diaIncial,
                            entidade.mesIncial,
                            entidade.anoIncial,
                            entidade.diaFinal,
                            entidade.mesFinal,
                            entidade.anoFinal,
                            entidade.mensagemErro
                            );
                    }

                    this.dgvIncorretos.AllowUserToAddRows = false;

                    // The counters come from the reader after ler, so they describe the file just
                    // read. For example, 100 checked records of which 97 are correct and 3
                    // incorrect make the three labels show 100, 97 and 3.
                    this.lblRegistrosVerificados.Text = this.arquivoProduto.qtdRegistrosVerificados.ToString() + " Registro(s) Verificado(s).";
                    this.lblRegistrosCorretos.Text = this.arquivoProduto.qtdRegistrosCorretos.ToString() + " Registro(s) Correto(s).";
                    this.lblRegistrosIncorretos.Text = this.arquivoProduto.qtdRegistrosIncorretos.ToString() + " Registro(s) Incorreto(s).";

                    //Verifica quantidade se há registros corretos para importar se não bloqueia o botão
                    //de importar
                    if (this.arquivoProduto.qtdRegistrosCorretos > 0)
                    {
                        this.btnImportar.Enabled = true;
                    }
                    else
                    {
                        this.btnImportar.Enabled = false;
                    }

                    //Verifica se há registros incorretos para gerar arquivo de texto com os registros
                    //incorretos
                    if (this.arquivoProduto.qtdRegistrosIncorretos > 0)
                    {
                        // Export depends only on the incorrect count: with zero incorrect records
                        // it stays off even when the correct grid is full.
                        this.btnExcel.Enabled = true;
                        this.btnExcel.Enabled = true;
                    }
                    else
                    {
                        this.btnExcel.Enabled = false;
                        this.btnExcel.Enabled = false;
                    }

                    // Results open on the Corretos tab even when every record was incorrect.
                    this.tabControl.SelectedIndex = 0;

                    // Refresh repaints the form at once instead of waiting for the next paint
                    // message.
                    this.Refresh();
                }
                catch (Exception ex)
                {
                    // Verification errors show the full exception text including the stack trace,
                    // while the import methods show only the message.
                    ZalvoVio.entity.Util.msnErro(ex.ToString());
                }
                finally
                {
                    // Runs on both success and failure, so the waiting message is asked to close
                    // either way; on success this follows the earlier removal after the read.
                    ZalvoVio.entity.Util.destroiAguardando();
                }
            }
        }

        /// <summary>
        /// Same flow as the product check, for clients and suppliers. Each row flattens the nested
        /// enderecoImportacao and contadoTelefonico objects into separate columns. A record missing
        /// either object throws when one of its members is read, and the catch reports it.
        /// </summary>
        private async void verificaArquivoForcli()
        {
            if (this.cmbTipoImportacao.SelectedValue != null
                && ZalvoVio.enumerators.EnumTipoImportacao.Cliente_Fornecedor == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                this.arquivoForCli = new ZalvoVioImportacao.arquivo.ArquivoImportacaoForCli();

                try
                {
                    ZalvoVio.entity.Util.msnAguardando(this, "Verificando Arquivo ...");

                    // As in the product check, reading runs on a worker thread and the rest
                    // resumes on the UI thread.
                    await Task.Run(() => this.arquivoForCli.ler(this.nmArquivo));

                    ZalvoVio.entity.Util.destroiAguardando();

                    /*
                     * GRID CORRETOS
                     */
                    this.dgvCorretos.Rows.Clear();

                    ZalvoVio.entity.Util.msnAguardando(this, "Escrevendo registros na Grade ...");

                    this.dgvCorretos.AllowUserToAddRows = true;
                    this.dgvCorretos.ReadOnly = false;

                    // Each row holds sixteen values: the code, the name, seven address parts, four
                    // phone parts, the inscription type, the CNPJ and inscEstadual. The incorrect
                    // grid adds mensagemErro as a seventeenth.
                    foreach (var entidade in this.arquivoForCli.getListaCorretaImportacao())
                    {
                        Application.DoEvents();

                        this.dgvCorretos.Rows.Add(
                            entidade.cdFoCli,
                            entidade.razaoSocial,
                            entidade.enderecoImportacao.logradouro,
                            entidade.enderecoImportacao.nrLogradouro,
                            entidade.enderecoImportacao.complemento,
                            entidade.enderecoImportacao.bairro,
                            entidade.enderecoImportacao.municipio,
                            entidade.enderecoImportacao.uf,
                            entidade.enderecoImportacao.cep,
                            entidade.contadoTelefonico.Ddd,
                            entidade.contadoTelefonico.Telefone,
                            entidade.contadoTelefonico.Ramal,
                            entidade.contadoTelefonico.Fax,
                            entidade.tpInscricao,
                            entidade.cnpj,
                            entidade.inscEstadual
                            );
                    }

                    this.dgvCorretos.AllowUserToAddRows = false;

                    /*
                     * GRID INCORRETOS
                     */
                    this.dgvIncorretos.Rows.Clear();

                    this.dgvIncorretos.AllowUserToAddRows = true;
                    this.dgvIncorretos.ReadOnly = false;

                    foreach (var entidade in this.arquivoForCli.getListaIncorretaImportacao())
                    {
                        Application.DoEvents();

                        this.dgvIncorretos.Rows.Add(
                            entidade.cdFoCli,
                            entidade.razaoSocial,
                            entidade.enderecoImportacao.logradouro,
                            entidade.enderecoImportacao.nrLogradouro,
                            entidade.enderecoImportacao.complemento,
                            entidade.enderecoImportacao.bairro,
                            entidade.enderecoImportacao.municipio,
                            entidade.enderecoImportacao.uf,
                            entidade.enderecoImportacao.cep,
                            entidade.contadoTelefonico.Ddd,
                            entidade.contadoTelefonico.Telefone,
                            entidade.contadoTelefonico.Ramal,
                            entidade.contadoTelefonico.Fax,
                            entidade.tpInscricao,
                            entidade.cnpj,
                            entidade.inscEstadual,
                            entidade.mensagemErro
                            );
                    }

                    this.dgvIncorretos.AllowUserToAddRows = false;

                    this.lblRegistrosVerificados.Text = this.arquivoForCli.qtdRegistrosVerificados.ToString() + " Registro(s) Verificado(s).";
                    this.lblRegistrosCorretos.Text = this.arquivoForCli.qtdRegistrosCorretos.ToString() + " Registro(s) Correto(s).";
                    this.lblRegistrosIncorretos.Text = this.arquivoForCli.qtdRegistrosIncorretos.ToString() + " Registro(s) Incorreto(s).";

                    // Records that are correct but counted in qtdRegistrosCorretosMaisNaoImporta
                    // are reported through lblNfCorretas, which other types use for invoice
                    // counts. When that count is zero, the label keeps whatever text it had, which
                    // is empty after a file or type change.
                    if (arquivoForCli.qtdRegistrosCorretosMaisNaoImporta > 0)
                    {
                        this.lblNfCorretas.Text = this.arquivoForCli.qtdRegistrosCorretosMaisNaoImporta.ToString() + " Cliente(s) já cadastrado(s).";
                    }

                    //Verifica quantidade se há registros corretos para importar se não bloqueia o botão
                    //de importar
                    if (this.arquivoForCli.qtdRegistrosCorretos > 0)
                    {
                        this.btnImportar.Enabled = true;
                    }
                    else
                    {
                        this.btnImportar.Enabled = false;
                    }

                    //Verifica se há registros incorretos para gerar arquivo de texto com os registros
                    //incorretos
                    if (this.arquivoForCli.qtdRegistrosIncorretos > 0)
                    {
                        this.btnExcel.Enabled = true;
                    }
                    else
                    {
                        this.btnExcel.Enabled = false;
                    }

                    this.tabControl.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    ZalvoVio.entity.Util.msnErro(ex.ToString());
                }
                finally
                {
                    ZalvoVio.entity.Util.destroiAguardando();
                }
            }
        }

        /// <summary>
        /// Same flow for opening balances. Each row holds seven values: issue day, month and year,
        /// the quantity, two base values and the product code. The incorrect grid adds
        /// mensagemErro, and no extra label is filled for this type.
        /// </summary>
        private async void verificaArquivoSaldoInicial()
        {
            if (this.cmbTipoImportacao.SelectedValue != null
                && ZalvoVio.enumerators.EnumTipoImportacao.Saldo_Inicial == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                this.arquivoSaldoInicial = new ZalvoVioImportacao.arquivo.ArquivoImportacaoSaldoInicial();

                try
                {
                    ZalvoVio.entity.Util.msnAguardando(this, "Verificando Arquivo ...");

                    // The read runs on a worker thread; the code below runs back on the UI thread.
                    await Task.Run(() => this.arquivoSaldoInicial.ler(this.nmArquivo));

                    ZalvoVio.entity.Util.destroiAguardando();

                    /*
                     * GRID CORRETOS
                     */
                    this.dgvCorretos.Rows.Clear();

                    ZalvoVio.entity.Util.msnAguardando(this, "Escrevendo registros na Grade ...");

                    this.dgvCorretos.AllowUserToAddRows = true;
                    this.dgvCorretos.ReadOnly = false;

                    foreach (var entidade in this.arquivoSaldoInicial.getListaCorretaImportacao())
                    {
                        Application.DoEvents();

                        this.dgvCorretos.Rows.Add(
                            entidade.diaEmissao,
                            entidade.mesEmissao,
                            entidade.anoEmissao,
                            entidade.qtdProduto,
                            entidade.vlBaseIcms,
                            entidade.vlBaseOpPropria,
                            entidade.cdProduto
                            );
                    }

                    this.dgvCorretos.AllowUserToAddRows = false;

                    /*
                     * GRID INCORRETOS
                     */
                    this.dgvIncorretos.Rows.Clear();

                    this.dgvIncorretos.AllowUserToAddRows = true;
                    this.dgvIncorretos.ReadOnly = false;

                    foreach (var entidade in this.arquivoSaldoInicial.getListaIncorretaImportacao())
                    {
                        Application.DoEvents();

                        this.dgvIncorretos.Rows.Add(
                            entidade.diaEmissao,
                            entidade.mesEmissao,
                            entidade.anoEmissao,
                            entidade.qtdProduto,
                            entidade.vlBaseIcms,
                            entidade.vlBaseOpPropria,
                            entidade.cdProduto,
                            entidade.mensagemErro
                            );
                    }

                    this.dgvIncorretos.AllowUserToAddRows = false;

                    this.lblRegistrosVerificados.Text = this.arquivoSaldoInicial.qtdRegistrosVerificados.ToString() + " Registro(s) Verificado(s).";
                    this.lblRegistrosCorretos.Text = this.arquivoSaldoInicial.qtdRegistrosCorretos.ToString() + " Registro(s) Correto(s).";
                    this.lblRegistrosIncorretos.Text = this.arquivoSaldoInicial.qtdRegistrosIncorretos.ToString() + " Registro(s) Incorreto(s).";

                    //Verifica quantidade se há registros corretos para importar se não bloqueia o botão
                    //de importar
                    if (this.arquivoSaldoInicial.qtdRegistrosCorretos > 0)
                    {
                        this.btnImportar.Enabled = true;
                    }
                    else
                    {
                        this.btnImportar.Enabled = false;
                    }

                    //Verifica se há registros incorretos para gerar arquivo de texto com os registros
                    //incorretos
                    if (this.arquivoSaldoInicial.qtdRegistrosIncorretos > 0)
                    {
                        this.btnExcel.Enabled = true;
                    }
                    else
                    {
                        this.btnExcel.Enabled = false;
                    }

                    this.tabControl.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    ZalvoVio.entity.Util.msnErro(ex.ToString());
                }
                finally
                {
                    ZalvoVio.entity.Util.destroiAguardando();
                }
            }
        }

        /// <summary>
        /// Same flow for incoming invoices, with two differences: both lists are sorted before
        /// display, and two more labels show the sizes of the lists that the import uses.
        /// </summary>
        private async void verificaArquivoNfEntrada()
        {
            if (this.cmbTipoImportacao.SelectedValue != null
                && ZalvoVio.enumerators.EnumTipoImportacao.NF_Entrada == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                this.arquivoNfEntrada = new ZalvoVioImportacao.arquivo.ArquivoImportacaoNfEntrada();

                try
                {
                    ZalvoVio.entity.Util.msnAguardando(this, "Verificando Arquivo ...");

                    await Task.Run(() => this.arquivoNfEntrada.ler(this.nmArquivo));

                    ZalvoVio.entity.Util.destroiAguardando();

                    /*
                     * GRID CORRETOS
                     */
                    this.dgvCorretos.Rows.Clear();

                    ZalvoVio.entity.Util.msnAguardando(this, "Escrevendo registros na Grade ...");

                    // The LINQ chain sorts by serie, then nrNota, then cnpjForCli. It is deferred,
                    // so the sort runs when the foreach below enumerates it. OrderBy is stable, so
                    // records equal on all three keys keep the order the reader produced.
                    var counts = this.arquivoNfEntrada.getListaCorretaImportacao().OrderBy(x => x.serie)
                          .ThenBy(x => x.nrNota)
                          .ThenBy(x => x.cnpjForCli);

                    this.dgvCorretos.AllowUserToAddRows = true;
                    this.dgvCorretos.ReadOnly = false;

                    foreach (var entidade in counts)
                    {
                        Application.DoEvents();

                        this.dgvCorretos.Rows.Add(
                            entidade.cnpjForCli,
                            entidade.serie,
                            entidade.nrNota,
                            entidade.diaEmissao,
                            entidade.mesEmissao,
                            entidade.anoEmissao,
                            entidade.cdProduto,
                            entidade.qtdProduto,
                            entidade.nrCfop,
                            entidade.nrCfopComp,
                            entidade.vlBaseCalcSt,
                            entidade.vlBaseOpProp,
                            entidade.uf
                            );
                    }

                    this.dgvCorretos.AllowUserToAddRows = false;

                    /*
                     * GRID INCORRETOS
                     */
                    this.dgvIncorretos.Rows.Clear();

                    this.dgvIncorretos.AllowUserToAddRows = true;
                    this.dgvIncorretos.ReadOnly = false;

                    // The incorrect list gets the same three-key sort inline, so both tabs list
                    // invoices in the same order.
                    foreach (var entidade in this.arquivoNfEntrada.getListaIncorretaImportacao().OrderBy(x => x.serie)
                          .ThenBy(x => x.nrNota)
                          .ThenBy(x => x.cnpjForCli))
                    {
                        Application.DoEvents();

                        this.dgvIncorretos.Rows.Add(
                            entidade.cnpjForCli,
                            entidade.serie,
                            entidade.nrNota,
                            entidade.diaEmissao,
                            entidade.mesEmissao,
                            entidade.anoEmissao,
                            entidade.cdProduto,
                            entidade.qtdProduto,
                            entidade.nrCfop,
                            entidade.nrCfopComp,
                            entidade.vlBaseCalcSt,
                            entidade.vlBaseOpProp,
                            entidade.uf,
                            entidade.mensagemErro
                            );
                    }

                    this.dgvIncorretos.AllowUserToAddRows = false;

                    this.lblRegistrosVerificados.Text = this.arquivoNfEntrada.qtdRegistrosVerificados.ToString() + " Registro(s) Verificado(s).";
                    this.lblRegistrosCorretos.Text = this.arquivoNfEntrada.qtdRegistrosCorretos.ToString() + " Registro(s) Correto(s).";
                    this.lblRegistrosIncorretos.Text = this.arquivoNfEntrada.qtdRegistrosIncorretos.ToString() + " Registro(s) Incorreto(s).";
                    // These two counts come from getListaCorreta and getListaIncorreta, the lists
                    // handed to the BLL, not from the per-record counters above, so they need not
                    // equal the record counts.
                    this.lblNfCorretas.Text = this.arquivoNfEntrada.getListaCorreta().Count.ToString() + " NF de Entrada Correta(s).";
                    this.lblNfIncorretas.Text = this.arquivoNfEntrada.getListaIncorreta().Count.ToString() + " NF de Entrada Incorreta(s).";

                    //Verifica quantidade se há registros corretos para importar se não bloqueia o botão
                    //de importar
                    if (this.arquivoNfEntrada.qtdRegistrosCorretos > 0)
                    {
                        this.btnImportar.Enabled = true;
                    }
                    else
                    {
                        this.btnImportar.Enabled = false;
                    }

                    //Verifica se há registros incorretos para gerar arquivo de texto com os registros
                    //incorretos
                    if (this.arquivoNfEntrada.qtdRegistrosIncorretos > 0)
                    {
                        this.btnExcel.Enabled = true;
                    }
                    else
                    {
                        this.btnExcel.Enabled = false;
                    }

                    this.tabControl.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    ZalvoVio.entity.Util.msnErro(ex.ToString());
                }
                finally
                {
                    ZalvoVio.entity.Util.destroiAguardando();
                }
            }
        }

        /// <summary>
        /// Same flow as the incoming invoice check. Each row also carries numeroContadorReducaoZ
        /// and especie, and a single base value, vlBaseCalcSaida, takes the place of the two used
        /// for incoming invoices.
        /// </summary>
        private async void verificaArquivoNfSaida()
        {
            if (this.cmbTipoImportacao.SelectedValue != null
                && ZalvoVio.enumerators.EnumTipoImportacao.NF_Saida == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                this.arquivoNfSaida = new ZalvoVioImportacao.arquivo.ArquivoImportacaoNfSaida();

                try
                {
                    ZalvoVio.entity.Util.msnAguardando(this, "Verificando Arquivo ...");

                    // Reading runs on a worker thread; the grid work below resumes on the UI
                    // thread.
                    await Task.Run(() => this.arquivoNfSaida.ler(this.nmArquivo));

                    ZalvoVio.entity.Util.destroiAguardando();

                    /*
                     * GRID CORRETOS
                     */
                    this.dgvCorretos.Rows.Clear();

                    ZalvoVio.entity.Util.msnAguardando(this, "Escrevendo registros na Grade ...");

                    // Same deferred three-key sort as in the incoming invoice check, enumerated by
                    // the foreach below.
                    var counts = this.arquivoNfSaida.getListaCorretaImportacao().OrderBy(x => x.serie)
                          .ThenBy(x => x.nrNota)
                          .ThenBy(x => x.cnpjForCli);

                    this.dgvCorretos.AllowUserToAddRows = true;
                    this.dgvCorretos.ReadOnly = false;

                    foreach (var entidade in counts)
                    {
                        Application.DoEvents();

                        this.dgvCorretos.Rows.Add(
                            entidade.cnpjForCli,
                            entidade.serie,
                            entidade.nrNota,
                            entidade.diaEmissao,
                            entidade.mesEmissao,
                            entidade.anoEmissao,
                            entidade.cdProduto,
                            entidade.qtdProduto,
                            entidade.nrCfop,
                            entidade.nrCfopComp,
                            entidade.vlBaseCalcSaida,
                            entidade.uf,
                            entidade.numeroContadorReducaoZ,
                            entidade.especie.ToString()
                            );
                    }

                    this.dgvCorretos.AllowUserToAddRows = false;

                    /*
                     * GRID INCORRETOS
                     */
                    this.dgvIncorretos.Rows.Clear();

                    this.dgvIncorretos.AllowUserToAddRows = true;
                    this.dgvIncorretos.ReadOnly = false;

                    // The incorrect rows use the same ordering as the correct ones.
                    foreach (var entidade in this.arquivoNfSaida.getListaIncorretaImportacao().OrderBy(x => x.serie)
                          .ThenBy(x => x.nrNota)
                          .ThenBy(x => x.cnpjForCli))
                    {
                        Application.DoEvents();

                        this.dgvIncorretos.Rows.Add(
                            entidade.cnpjForCli,
                            entidade.serie,
                            entidade.nrNota,
                            entidade.diaEmissao,
                            entidade.mesEmissao,
                            entidade.anoEmissao,
                            entidade.cdProduto,
                            entidade.qtdProduto,
                            entidade.nrCfop,
                            entidade.nrCfopComp,
                            entidade.vlBaseCalcSaida,
                            entidade.uf,
                            entidade.numeroContadorReducaoZ,
                            entidade.especie,
                            entidade.mensagemErro
                            );
                    }

                    this.dgvIncorretos.AllowUserToAddRows = false;

                    this.lblRegistrosVerificados.Text = this.arquivoNfSaida.qtdRegistrosVerificados.ToString() + " Registro(s) Verificado(s).";
                    this.lblRegistrosCorretos.Text = this.arquivoNfSaida.qtdRegistrosCorretos.ToString() + " Registro(s) Correto(s).";
                    this.lblRegistrosIncorretos.Text = this.arquivoNfSaida.qtdRegistrosIncorretos.ToString() + " Registro(s) Incorreto(s).";
                    // Invoice totals use the same list sources as the incoming check, with the NF
                    // de Saída wording.
                    this.lblNfCorretas.Text = this.arquivoNfSaida.getListaCorreta().Count.ToString() + " NF de Saída Correta(s).";
                    this.lblNfIncorretas.Text = this.arquivoNfSaida.getListaIncorreta().Count.ToString() + " NF de Saída Incorreta(s).";

                    //Verifica quantidade se há registros corretos para importar se não bloqueia o botão
                    //de importar
                    if (this.arquivoNfSaida.qtdRegistrosCorretos > 0)
                    {
                        this.btnImportar.Enabled = true;
                    }
                    else
                    {
                        this.btnImportar.Enabled = false;
                    }

                    //Verifica se há registros incorretos para gerar arquivo de texto com os registros
                    //incorretos
                    if (this.arquivoNfSaida.qtdRegistrosIncorretos > 0)
                    {
                        this.btnExcel.Enabled = true;
                    }
                    else
                    {
                        this.btnExcel.Enabled = false;
                    }

                    this.tabControl.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    ZalvoVio.entity.Util.msnErro(ex.ToString());
                }
                finally
                {
                    ZalvoVio.entity.Util.destroiAguardando();
                }
            }
        }

        /// <summary>
        /// Same flow for Redução Z records. Each row holds nine values, from numeroContadorReducaoZ
        /// through numeroFabricacaoEquipamentoEcf, plus mensagemErro in the incorrect grid. Both
        /// lists are shown in the order the reader produced, with no sort.
        /// </summary>
        private async void verificaArquivoReducaoZ()
        {
            if (this.cmbTipoImportacao.SelectedValue != null
                && ZalvoVio.enumerators.EnumTipoImportacao.ReducaoZ == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
            {
                this.arquivoReducaoZ = new ZalvoVioImportacao.arquivo.ArquivoImportacaoReducaoZ();

                try
                {
                    ZalvoVio.entity.Util.msnAguardando(this, "Verificando Arquivo ...");

                    // The read runs on a worker thread, and control resumes on the UI thread.
                    await Task.Run(() => this.arquivoReducaoZ.ler(this.nmArquivo));

                    ZalvoVio.entity.Util.destroiAguardando();

                    /*
                     * GRID CORRETOS
                     */
                    this.dgvCorretos.Rows.Clear();

                    ZalvoVio.entity.Util.msnAguardando(this, "Escrevendo registros na Grade ...");

                    // The correct list is fetched once into a local and only enumerated here.
                    var listaCorreta = this.arquivoReducaoZ.getListaCorretaImportacao();

                    this.dgvCorretos.AllowUserToAddRows = true;
                    this.dgvCorretos.ReadOnly = false;

                    foreach (var entidade in listaCorreta)
                    {
                        Application.DoEvents();

                        this.dgvCorretos.Rows.Add(
                            entidade.numeroContadorReducaoZ,
                            entidade.diaEmissao,
                            entidade.mesEmissao,
                            entidade.anoEmissao,
                            entidade.numeroOrdemInicio,
                            entidade.numeroOrdemFim,
                            entidade.valorTotalizadorDiaInicio,
                            entidade.valorTotalizadorDiaFim,
                            entidade.numeroFabricacaoEquipamentoEcf
                            );
                    }

                    this.dgvCorretos.AllowUserToAddRows = false;

                    /*
                     * GRID INCORRETOS
                     */
                    this.dgvIncorretos.Rows.Clear();

                    // The incorrect list is fetched the same way, with no sort applied.
                    var listaIncorreta = this.arquivoReducaoZ.getListaIncorretaImportacao();

                    this.dgvIncorretos.AllowUserToAddRows = true;
                    this.dgvIncorretos.ReadOnly = false;

                    foreach (var entidade in listaIncorreta)
                    {
                        Application.DoEvents();

                        this.dgvIncorretos.Rows.Add(
                            entidade.numeroContadorReducaoZ,
                            entidade.diaEmissao,
                            entidade.mesEmissao,
                            entidade.anoEmissao,
                            entidade.numeroOrdemInicio,
                            entidade.numeroOrdemFim,
                            entidade.valorTotalizadorDiaInicio,
                            entidade.valorTotalizadorDiaFim,
                            entidade.numeroFabricacaoEquipamentoEcf,
                            entidade.mensagemErro
                            );

                    }

                    this.dgvIncorretos.AllowUserToAddRows = false;

                    this.lblRegistrosVerificados.Text = this.arquivoReducaoZ.qtdRegistrosVerificados.ToString() + " Registro(s) Verificado(s).";
                    this.lblRegistrosCorretos.Text = this.arquivoReducaoZ.qtdRegistrosCorretos.ToString() + " Registro(s) Correto(s).";
                    this.lblRegistrosIncorretos.Text = this.arquivoReducaoZ.qtdRegistrosIncorretos.ToString() + " Registro(s) Incorreto(s).";

                    //Verifica quantidade se há registros corretos para importar se não bloqueia o botão
                    //de importar
                    if (this.arquivoReducaoZ.qtdRegistrosCorretos > 0)
                    {
                        this.btnImportar.Enabled = true;
                    }
                    else
                    {
                        this.btnImportar.Enabled = false;
                    }

                    //Verifica se há registros incorretos para gerar arquivo de texto com os registros
                    //incorretos
                    if (this.arquivoReducaoZ.qtdRegistrosIncorretos > 0)
                    {
                        this.btnExcel.Enabled = true;
                        this.btnExcel.Enabled = true;
                    }
                    else
                    {
                        this.btnExcel.Enabled = false;
                        this.btnExcel.Enabled = false;
                    }

                    this.tabControl.SelectedIndex = 0;

                    // Refresh repaints the whole form immediately after the grids and labels
                    // change.
                    this.Refresh();
                }
                catch (Exception ex)
                {
                    ZalvoVio.entity.Util.msnErro(ex.ToString());
                }
                finally
                {
                    ZalvoVio.entity.Util.destroiAguardando();
                }
            }
        }

        /// <summary>
        /// Sends the verified correct product records to ProdutoBll.insertMassa on a worker thread,
        /// then writes the import log and empties the correct list. It runs only when a product
        /// check has created arquivoProduto and that object's flag is still Nao. After success the
        /// flag becomes Sim, so another click on the same data only shows the alert.
        /// </summary>
        private async void importarArquivoProduto()
        {
            // A null field means no product check has run since the form opened. That case and a
            // flag other than Nao both end in the same alert.
            if (this.arquivoProduto != null)
            {
                if (this.arquivoProduto.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                {
                    try
                    {
                        ZalvoVio.entity.Util.msnAguardando(this, "Importando os Registros Corretos ...");

                       // Only getListaCorreta is inserted; incorrect records are never sent. The
                       // await keeps the UI thread free during the insert and resumes on it for
                       // the grid and button changes below.
                       await Task.Run(() => this.produtoBll.insertMassa(this.arquivoProduto.getListaCorreta()));

                        //Salva Log da Importação
                        this.arquivoProduto.salvarLog(ZalvoVio.enumerators.EnumTipoImportacao.Produto);

                        // These steps are reached only when insertMassa and salvarLog both
                        // returned without throwing. On an exception the catch returns first,
                        // leaving the list, the grid and the flag as they were.
                        this.arquivoProduto.limpaListaCorreta();
                        this.dgvCorretos.Rows.Clear();

                        // Resetting the counter and setting Sim mark the loaded data as imported.
                        // btnImportar stays disabled until a later verification finds correct
                        // records again.
                        this.arquivoProduto.qtdRegistrosVerificados = 0;
                        this.arquivoProduto.arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
                        this.btnImportar.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        // Only ex.Message is shown. The return skips the success message, and
                        // finally still closes the waiting message before the method exits.
                        ZalvoVio.entity.Util.msnErro(ex.Message);
                        return;
                    }
                    finally
                    {
                        ZalvoVio.entity.Util.destroiAguardando();
                    }

                    // Reached only when no exception occurred, after finally has closed the
                    // waiting message.
                    ZalvoVio.entity.Util.msnInformacao("Arquivo importado com sucesso!");
                }
                else
                {
                    ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
                }
            }
            else
            {
                ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
            }
        }

        /// <summary>
        /// Same steps as the product import, using ForCliBll and the Cliente_Fornecedor log type.
        /// </summary>
        private async void importarArquivoForCli()
        {
            if (this.arquivoForCli != null)
            {
                if (this.arquivoForCli.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                {
                    try
                    {
                        ZalvoVio.entity.Util.msnAguardando(this, "Importando os Corretos ...");

                       // The whole correct list goes to ForCliBll.insertMassa on a worker thread;
                       // the log is written only after the insert completes.
                       await Task.Run(() => this.forCliBll.insertMassa(this.arquivoForCli.getListaCorreta()));

                        //Salva Log da Importação
                        this.arquivoForCli.salvarLog(ZalvoVio.enumerators.EnumTipoImportacao.Cliente_Fornecedor);

                        this.arquivoForCli.limpaListaCorreta();
                        this.dgvCorretos.Rows.Clear();

                        this.arquivoForCli.qtdRegistrosVerificados = 0;
                        this.arquivoForCli.arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
                        this.btnImportar.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        // A failure is shown to the user and the method returns, so the success
                        // message is skipped.
                        ZalvoVio.entity.Util.msnErro(ex.Message);
                        return;
                    }
                    finally
                    {
                        ZalvoVio.entity.Util.destroiAguardando();
                    }

                    ZalvoVio.entity.Util.msnInformacao("Arquivo importado com sucesso!");
                }
                else
                {
                    ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
                }
            }
            else
            {
                ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
            }

        }

        /// <summary>
        /// Same steps as the product import, using SaldoInicialBll and the Saldo_Inicial log type.
        /// </summary>
        private async void importarArquivoSaldoInicial()
        {
            if (this.arquivoSaldoInicial != null)
            {
                if (this.arquivoSaldoInicial.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                {
                    try
                    {
                        ZalvoVio.entity.Util.msnAguardando(this, "Importando os Corretos ...");

                       // Insert first, then the log, then clearing; an exception at any of these
                       // skips the rest through the catch.
                       await Task.Run(() => this.saldoInicialBll.insertMassa(this.arquivoSaldoInicial.getListaCorreta()));

                        //Salva Log da Importação
                        this.arquivoSaldoInicial.salvarLog(ZalvoVio.enumerators.EnumTipoImportacao.Saldo_Inicial);

                        this.arquivoSaldoInicial.limpaListaCorreta();
                        this.dgvCorretos.Rows.Clear();

                        this.arquivoSaldoInicial.qtdRegistrosVerificados = 0;
                        this.arquivoSaldoInicial.arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
                        this.btnImportar.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        ZalvoVio.entity.Util.msnErro(ex.Message);
                        return;
                    }
                    finally
                    {
                        ZalvoVio.entity.Util.destroiAguardando();
                    }

                    ZalvoVio.entity.Util.msnInformacao("Arquivo importado com sucesso!");
                }
                else
                {
                    ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
                }
            }
            else
            {
                ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
            }
        }

        /// <summary>
        /// Same steps as the product import, plus a second pass: after insertMassa finishes,
        /// updateMassa receives the same correct list.
        /// </summary>
        private async void importarArquivoNfEntrada()
        {
            if (this.arquivoNfEntrada != null)
            {
                if (this.arquivoNfEntrada.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                {
                    try
                    {
                        ZalvoVio.entity.Util.msnAguardando(this, "Importando os Corretos ...");

                       // The two awaits run insertMassa and then updateMassa one after the other,
                       // each on a worker thread. A failure in the insert skips the update and
                       // everything after it.
                       await Task.Run(() => this.nfEntradaBll.insertMassa(this.arquivoNfEntrada.getListaCorreta()));

                        //Atualiza os Dados dos clientes que ainda não possuem todos os dados cadastrados
                       await Task.Run(() => this.nfEntradaBll.updateMassa(this.arquivoNfEntrada.getListaCorreta()));

                        //Salva Log da Importação
                        this.arquivoNfEntrada.salvarLog(ZalvoVio.enumerators.EnumTipoImportacao.NF_Entrada);

                        this.arquivoNfEntrada.limpaListaCorreta();
                        this.dgvCorretos.Rows.Clear();

                        this.arquivoNfEntrada.qtdRegistrosVerificados = 0;
                        this.arquivoNfEntrada.arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
                        this.btnImportar.Enabled = false;
                    }
                    catch (Exception ex)
                    {

                        ZalvoVio.entity.Util.msnErro(ex.Message);
                        return;
                    }
                    finally
                    {
                        ZalvoVio.entity.Util.destroiAguardando();
                    }

                    ZalvoVio.entity.Util.msnInformacao("Arquivo importado com sucesso!");
                }
                else
                {
                    ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
                }
            }
            else
            {
                ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
            }
        }

        /// <summary>
        /// Same insert-then-update pair as the incoming invoice import, with NfSaidaBll and the
        /// NF_Saida log type.
        /// </summary>
        private async void importarArquivoNfSaida()
        {
            if (this.arquivoNfSaida != null)
            {
                if (this.arquivoNfSaida.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                {
                    try
                    {
                        ZalvoVio.entity.Util.msnAguardando(this, "Importando os Corretos ...");

                       // updateMassa starts only after this insert has completed, because of the
                       // await.
                       await Task.Run(() => this.nfSaidaBll.insertMassa(this.arquivoNfSaida.getListaCorreta()));

                        //Atualiza os Dados dos clientes que ainda não possuem todos os dados cadastrados
                       await Task.Run(() => this.nfSaidaBll.updateMassa(this.arquivoNfSaida.getListaCorreta()));

                        //Salva Log da Importação
                        this.arquivoNfSaida.salvarLog(ZalvoVio.enumerators.EnumTipoImportacao.NF_Saida);

                        this.arquivoNfSaida.limpaListaCorreta();
                        this.dgvCorretos.Rows.Clear();

                        this.arquivoNfSaida.qtdRegistrosVerificados = 0;
                        this.arquivoNfSaida.arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
                        this.btnImportar.Enabled = false;
                    }
                    catch (Exception ex)
                    {

                        ZalvoVio.entity.Util.msnErro(ex.Message);
                        return;
                    }
                    finally
                    {
                        ZalvoVio.entity.Util.destroiAguardando();
                    }

                    ZalvoVio.entity.Util.msnInformacao("Arquivo importado com sucesso!");
                }
                else
                {
                    ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
                }
            }
            else
            {
                ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
            }
        }

        /// <summary>
        /// Same steps as the product import, calling ReducaoZBll.InsertMassa with the ReducaoZ log
        /// type; there is no update pass.
        /// </summary>
        private async void importarArquivoReducaoZ()
        {
            if (this.arquivoReducaoZ != null)
            {
                if (this.arquivoReducaoZ.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                {
                    try
                    {
                        ZalvoVio.entity.Util.msnAguardando(this, "Importando os Corretos ...");

                       await Task.Run(() => this.reducaoZBll.InsertMassa(this.arquivoReducaoZ.getListaCorreta()));

                        //Salva Log da Importação
                        this.arquivoReducaoZ.salvarLog(ZalvoVio.enumerators.EnumTipoImportacao.ReducaoZ);

                        this.arquivoReducaoZ.limpaListaCorreta();
                        this.dgvCorretos.Rows.Clear();

                        this.arquivoReducaoZ.qtdRegistrosVerificados = 0;
                        this.arquivoReducaoZ.arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
                        this.btnImportar.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        ZalvoVio.entity.Util.msnErro(ex.Message);
                        return;
                    }
                    finally
                    {
                        ZalvoVio.entity.Util.destroiAguardando();
                    }

                    ZalvoVio.entity.Util.msnInformacao("Arquivo importado com sucesso!");
                }
                else
                {
                    ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
                }
            }
            else
            {
                ZalvoVio.entity.Util.msnAlerta("Antes de importar, o arquivo deve ser verificado !");
            }
        }

        /// <summary>
        /// Blanks all five summary labels, including the two that only some types fill, so a type
        /// that does not use them shows nothing there. It is called after a file is chosen and
        /// after every type change.
        /// </summary>
        private void limparResultadosVerificacao()
        {
            this.lblRegistrosVerificados.Text = string.Empty;
            this.lblRegistrosCorretos.Text = string.Empty;
            this.lblRegistrosIncorretos.Text = string.Empty;
            this.lblNfCorretas.Text = string.Empty;
            this.lblNfIncorretas.Text = string.Empty;
        }

        private void fechar()
        {
            this.Close();
        }

        /// <summary>
        /// Asks the reader of the selected type to write its incorrect records to a text file next
        /// to the source, then shows the path and opens its folder in the shell.
        /// </summary>
        private void gerarArquivoTextoComErros()
        {
            try
            {
                // The last four characters of the path are treated as the extension with its dot
                // and replaced. For example, C:\dados\produtos.txt becomes
                // C:\dados\produtos_Erro.txt. A path shorter than four characters makes Substring
                // throw, and the catch reports it.
                string nmArquivoTexto = this.nmArquivo.Substring(0, nmArquivo.Length - 4) + "_Erro.txt";

                // The reader field for the selected type must have been set by a verification. If
                // it is still null, the call throws and the catch shows the error instead of the
                // success text.
                if (ZalvoVio.enumerators.EnumTipoImportacao.Produto == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.arquivoProduto.gerarArquivoTextoComErros(nmArquivoTexto);
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.Cliente_Fornecedor == (ZalvoVio.enumerators.EnumTipoImportacao) this.cmbTipoImportacao.SelectedValue)
                {
                    this.arquivoForCli.gerarArquivoTextoComErros(nmArquivoTexto);
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.Saldo_Inicial == (ZalvoVio.enumerators.EnumTipoImportacao) this.cmbTipoImportacao.SelectedValue)
                {
                    this.arquivoSaldoInicial.gerarArquivoTextoComErros(nmArquivoTexto);
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.NF_Entrada == (ZalvoVio.enumerators.EnumTipoImportacao) this.cmbTipoImportacao.SelectedValue)
                {
                    this.arquivoNfEntrada.gerarArquivoTextoComErros(nmArquivoTexto);
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.NF_Saida == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.arquivoNfSaida.gerarArquivoTextoComErros(nmArquivoTexto);
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.ReducaoZ == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.arquivoReducaoZ.gerarArquivoTextoComErros(nmArquivoTexto);
                }

                ZalvoVio.entity.Util.msnInformacao("Arquivo gerado com sucesso em: " + nmArquivoTexto);
                // Process.Start with a directory path ending in a backslash opens that folder in
                // the shell's file browser.
                System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(nmArquivoTexto) + "\\");
            }
            catch (Exception ex)
            {
                ZalvoVio.entity.Util.msnErro(ex.Message);
            }
        }

        /// <summary>
        /// Nothing changes unless the dialog returns OK; Cancel keeps the current file and its
        /// results.
        /// </summary>
        private void btnSelecionarArq_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.selecionaArquivo();
            }
        }

        /// <summary>
        /// Setup runs on Shown, once the form is displayed, rather than in the constructor.
        /// </summary>
        private void FrmImportacao_Shown(object sender, EventArgs e)
        {
            this.configuraComponentes();
        }

        private void cmbTipoImportacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.selecionaTipoImportacao();
        }

        /// <summary>
        /// Sends the click to the verify method for the selected type, then decides whether to
        /// disable this button. Each verify method is async void: it returns here at its first
        /// await and reports its own later errors, so this catch only sees synchronous failures
        /// such as a failed cast.
        /// </summary>
        private void btnVerificarArquivo_Click(object sender, EventArgs e)
        {
            try
            {
                if (ZalvoVio.enumerators.EnumTipoImportacao.Produto == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.verificaArquivoProduto();

                    // The verify method assigns a new reader to the field before its first await,
                    // so the flag tested here belongs to the new instance. When the flag is Nao,
                    // the button stays disabled until selecionaArquivo re-enables it for another
                    // file.
                    if (this.arquivoProduto.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                    {
                        this.btnVerificarArquivo.Enabled = false;
                    }
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.Cliente_Fornecedor == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.verificaArquivoForcli();

                    if (this.arquivoForCli.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                    {
                        this.btnVerificarArquivo.Enabled = false;
                    }
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.Saldo_Inicial == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.verificaArquivoSaldoInicial();

                    if (this.arquivoSaldoInicial.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                    {
                        this.btnVerificarArquivo.Enabled = false;
                    }
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.NF_Entrada == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.verificaArquivoNfEntrada();

                    if (this.arquivoNfEntrada.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                    {
                        this.btnVerificarArquivo.Enabled = false;
                    }
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.NF_Saida == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.verificaArquivoNfSaida();

                    if (this.arquivoNfSaida.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                    {
                        this.btnVerificarArquivo.Enabled = false;
                    }
                }
                else if (ZalvoVio.enumerators.EnumTipoImportacao.ReducaoZ == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                {
                    this.verificaArquivoReducaoZ();

                    if (this.arquivoReducaoZ.arquivoFoiVerificado == ZalvoVio.enumerators.EnumSimNao.Nao)
                    {
                        this.btnVerificarArquivo.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {

                ZalvoVio.entity.Util.msnErro(ex.ToString());
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.fechar();
        }

        /// <summary>
        /// After a confirmation, sends the click to the import method for the selected type. For
        /// incoming and outgoing invoices it first asks the reader whether a log already exists for
        /// that type. If one does, this click imports nothing: the user can only choose to open the
        /// exclusion form or see a warning.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            if (ZalvoVio.entity.Util.msnConfirmacao("Confirma importação"))
            {
                // These two objects are used only by the invoice branches, and logCadastro is
                // replaced by the result of existeLog.
                ZalvoVio.model.LogCadastro logCadastro = new ZalvoVio.model.LogCadastro();
                FrmImportacaoExclusao frmImpExc = new FrmImportacaoExclusao();

                try
                {
                    if (ZalvoVio.enumerators.EnumTipoImportacao.Produto == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                    {
                        this.importarArquivoProduto();
                    }
                    else if (ZalvoVio.enumerators.EnumTipoImportacao.Cliente_Fornecedor == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                    {
                        this.importarArquivoForCli();
                    }
                    else if (ZalvoVio.enumerators.EnumTipoImportacao.Saldo_Inicial == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                    {
                        this.importarArquivoSaldoInicial();
                    }
                    else if (ZalvoVio.enumerators.EnumTipoImportacao.NF_Entrada == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                    {
                        // A null result lets the incoming import run; any other result leads to
                        // the deletion prompt.
                        logCadastro = this.arquivoNfEntrada.existeLog((ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue);

                        if (logCadastro != null)
                        {
                            // The month is cast to int and padded to two digits and the year to
                            // four, so month 3 prints as 03.
                            if (ZalvoVio.entity.Util.msnConfirmacao("Já existe uma importação de " + ZalvoVio.enumerators.EnumTipoImportacao.NF_Entrada.ToString()
                                + ", no periodo " + ((int)ZalvoVio.entity.PeriodoSelecionado.Mes).ToString("00") + "/"
                                + ZalvoVio.entity.PeriodoSelecionado.Ano.ToString("0000") +
                                ".\nPara continuar com a importação é necessário excluir a imoportação já existente. \n\nDeseja excluir agora ?"))
                            {
                                // For incoming invoices the exclusion form is searched by
                                // NumeroLog and also told which LogCadastroId to select; the
                                // outgoing branch below only searches.
                                frmImpExc.pesquisar(logCadastro.NumeroLog);
                                frmImpExc.selecionaObjeto(logCadastro.LogCadastroId);

                                // The exclusion form opens, but this branch never calls
                                // importarArquivoNfEntrada, so after removing the old import the
                                // user has to click Importar again.
                                ZalvoVio.entity.Util.OpenFormRetorno(frmImpExc);
                            }
                            else
                            {
                                ZalvoVio.entity.Util.msnAlerta("O arquivo não foi importado!");
                            }
                        }
                        else
                        {
                            this.importarArquivoNfEntrada();
                        }
                    }
                    else if (ZalvoVio.enumerators.EnumTipoImportacao.NF_Saida == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                    {
                        // Same existing-log check as for incoming invoices, using the outgoing
                        // invoice reader.
                        logCadastro = this.arquivoNfSaida.existeLog((ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue);

                        if (logCadastro != null)
                        {
                            if (ZalvoVio.entity.Util.msnConfirmacao("Já existe uma importação de " + ZalvoVio.enumerators.EnumTipoImportacao.NF_Saida.ToString()
                                + ", no periodo " + ((int)ZalvoVio.entity.PeriodoSelecionado.Mes).ToString("00") + "/"
                                + ZalvoVio.entity.PeriodoSelecionado.Ano.ToString("0000") +
                                ".\nPara continuar com a importação é necessário excluir a imoportação já existente. \n\nDeseja excluir agora ?"))
                            {
                                frmImpExc.pesquisar(logCadastro.NumeroLog);
                                ZalvoVio.entity.Util.OpenFormRetorno(frmImpExc);
                            }
                            else
                            {
                                ZalvoVio.entity.Util.msnAlerta("O arquivo não foi importado!");
                            }
                        }
                        else
                        {
                            this.importarArquivoNfSaida();
                        }
                    }
                    else if (ZalvoVio.enumerators.EnumTipoImportacao.ReducaoZ == (ZalvoVio.enumerators.EnumTipoImportacao)this.cmbTipoImportacao.SelectedValue)
                    {
                        this.importarArquivoReducaoZ();
                    }

                }
                catch (Exception ex)
                {
                    // Only synchronous failures land here, such as an error from existeLog or the
                    // enum cast; the async import methods handle their own errors.
                    ZalvoVio.entity.Util.msnErro(ex.ToString());
                }
            }
        }

        private void btnGerarArqRegErros_Click(object sender, EventArgs e)
        {
            this.gerarArquivoTextoComErros();
        }

        /// <summary>
        /// Copies every incorrect row into a new Excel workbook through COM interop and leaves
        /// Excel visible for the user to save. Nothing happens when the grid is empty; since adding
        /// rows is off after verification, Rows.Count counts only data rows.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (dgvIncorretos.Rows.Count > 0)
            {
                ZalvoVio.entity.Util.msnAguardando(this, "Exportando Excel ...");
                // Creating the Application object starts Excel. On success it stays open and
                // visible; on an exception it is told to quit.
                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();

                try
                {
                    excel.Application.Workbooks.Add(Type.Missing);

                    // Excel cells are 1-based while grid columns are 0-based, so the header index
                    // runs from 1 to the column count and reads Columns[index - 1]. Row 1 holds
                    // the headers.
                    for (int index = 1; index < this.dgvIncorretos.Columns.Count + 1; index++)
                    {
                        excel.Cells[1, index] = dgvIncorretos.Columns[index - 1].HeaderText;
                    }

                    for (int row = 0; row < dgvIncorretos.Rows.Count; row++)
                    {
                        for (int col = 0; col < dgvIncorretos.Columns.Count; col++)
                        {
                            // Data start on sheet row 2, so grid row 0, column 0 goes to Cells[2,
                            // 1]. Convert.ToString turns a null cell value into an empty string,
                            // and every value is passed as a string.
                            excel.Cells[row + 2, col + 1] = Convert.ToString(dgvIncorretos.Rows[row].Cells[col].Value);
                            // DoEvents runs once per cell, keeping the window responsive during
                            // the cell-by-cell copy.
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }

                    // Columns are auto-fitted to their content before Excel is shown.
                    excel.Columns.AutoFit();

                    excel.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro : " + ex.Message);
                    // After the error message, Excel is told to quit.
                    excel.Quit();
                }
                finally
                {
                    // The waiting message is closed whether the export succeeded or failed.
                    ZalvoVio.entity.Util.destroiAguardando();
                }
            }
        }

        /// <summary>
        /// Double-clicking the title label toggles the window size. Any state other than Normal,
        /// including Minimized, goes back to Normal.
        /// </summary>
        private void lblTituloForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }

    }
}

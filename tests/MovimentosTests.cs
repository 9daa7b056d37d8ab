/*
 * Drives the data-entry forms through their own methods and named controls, then checks the stored
 * rows with SQL counts. Tela wraps each run: it collects the messages shown in Mensagens and the
 * exceptions in Erros, and AoAbrirModal can answer dialogs. Tela.Controle finds a control by name,
 * and Tela.Espera waits for a condition; with () => false it simply waits out its limit. Private
 * form methods such as localizaProduto are invoked by reflection. Facts check Tela's messages and
 * errors as well as the stored data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ApSelbeMexCat17.view;
using QualeNiaPrimeComponentes.componentes;
using Xunit;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;

namespace Tests
{
    /// <summary>
    /// The manual movements entered through their screens, one record after another, under Xvfb.
    /// </summary>
    public class MovimentosTests
    {
        public MovimentosTests()
        {
            // Banco.Prepara runs before each fact, because xUnit builds a new instance for every
            // fact.
            Banco.Prepara();
        }

        [Fact]
        public void NfEntradaNovaComecaSemOsItensDaAnterior()
        {
            ForCli fornecedor = Banco.Diversos("SP");
            Cfop cfop = Banco.Cfop(1403, 1);
            // The products only need to exist; EntraNota finds them by code on the screen.
            Banco.Produto("MOV1");
            Banco.Produto("MOV2");
            using (Tela tela = new Tela())
            using (FrmNfEntrada nf = new FrmNfEntrada())
            {
                nf.Show();
                // Two notes are entered in one open form. The item counts per note number show
                // that the second note holds only its own item.
                EntraNota(nf, "91001", fornecedor, cfop, "MOV1", "MOV2");
                EntraNota(nf, "91002", fornecedor, cfop, "MOV1");
                Assert.True(tela.Mensagens.Count == 0 && tela.Erros.Count == 0, string.Join(" | ", tela.Mensagens.Concat(tela.Erros.Select(x => x.ToString()))));
            }
            // Counts the items of a note by its number within the current company, through a join
            // on nf_entrada.
            string itens = "select count(*) from nf_entrada_itens i join nf_entrada n on n.id = i.id_nf_entrada where n.id_empresa = {0} and n.nr_nota = {1}";
            Assert.Equal(2, Banco.Contagem(string.Format(itens, PeriodoSelecionado.EmpresaId, 91001)));
            Assert.Equal(1, Banco.Contagem(string.Format(itens, PeriodoSelecionado.EmpresaId, 91002)));
        }

        /// <summary>
        /// One invoice entered through the screen as a user does: Incluir, the supplier, each
        /// product found by its code with the CFOP and values, then Salvar.
        /// </summary>
        private static void EntraNota(FrmNfEntrada nf, string numero, ForCli fornecedor, Cfop cfop, params string[] codigos)
        {
            ComboBox fornecedores = Tela.Controle<ComboBox>(nf, "cmbFornecedor"), cfops = Tela.Controle<ComboBox>(nf, "cmbCfop");
            // Values are set only after both combo boxes are bound to a DataSource.
            Tela.Espera(() => fornecedores.DataSource != null && cfops.DataSource != null);
            // incluirMestre starts a new note; the number and the supplier go into the header
            // controls.
            nf.incluirMestre();
            Tela.Controle<TextBox>(nf, "txtNrNf").Text = numero;
            fornecedores.SelectedValue = fornecedor.ForCliId;
            foreach (string codigo in codigos)
            {
                nf.incluirDetalhes();
                Tela.Controle<TextBox>(nf, "txtCdProduto").Text = codigo;
                // localizaProduto is private and is invoked by reflection to load the product for
                // the typed code before the CFOP and values are set.
                typeof(FrmNfEntrada).GetMethod("localizaProduto", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nf, null);
                cfops.SelectedValue = cfop.CfopId;
                Tela.Controle<TextBox>(nf, "txtQtdProduto").Text = "2";
                Tela.Controle<TextBox>(nf, "txtVlBaseCalcSt").Text = "20";
                Tela.Controle<TextBox>(nf, "txtVlBaseOpProp").Text = "10";
                // salvarDetalhes adds each item, and salvarMestre then saves the note with all its
                // items. The last Espera waits out one unit after the save.
                nf.salvarDetalhes();
            }
            nf.salvarMestre();
            Tela.Espera(() => false, 1);
        }

        /// <summary>
        /// Invoices entered by hand are found by the supplier filter, and their batch is listed as
        /// a manual NF_Entrada batch, in visible text beside the printer's, and can't be deleted there.
        /// </summary>
        [Fact]
        public void NotaManualEPesquisadaPeloFornecedorEListadaComoLoteManual()
        {
            ForCli sp = Banco.Diversos("SP"), rj = Banco.Diversos("RJ");
            Cfop cfop = Banco.Cfop(1403, 1);
            Banco.Produto("MOV1");
            EquipamentoEcfBll ecfBll = new EquipamentoEcfBll();
            // The PDV 9 ECF is created only when missing, since the facts share one database.
            if (!ecfBll.Get(null).Any(x => x.NumeroPdv == 9))
                ecfBll.Salvar(new EquipamentoEcf() { EmpresaId = PeriodoSelecionado.EmpresaId, NumeroFabricacao = "MOVIMENTO9", NumeroPdv = 9, Descricao = "CAIXA 9" });
            using (Tela tela = new Tela())
            {
                using (FrmNfEntrada nf = new FrmNfEntrada())
                {
                    nf.Show();
                    EntraNota(nf, "91003", sp, cfop, "MOV1");
                    EntraNota(nf, "91004", rj, cfop, "MOV1");
                    DataGridView notas = Tela.Controle<DataGridView>(nf, "dgvMestre");
                    Func<List<string>> pesquisa = () =>
                    {
                        // pesquisa clears the grid, searches and waits until rows appear and the
                        // grid no longer offers a new row. It returns column 2, the note number,
                        // of each row.
                        notas.Rows.Clear();
                        nf.pesquisarMestre();
                        Tela.Espera(() => !notas.AllowUserToAddRows && notas.Rows.Count > 0, 10);
                        return notas.Rows.Cast<DataGridViewRow>().Select(x => Convert.ToString(x.Cells[2].Value)).ToList();
                    };
                    // Without a filter, both notes are among those listed.
                    Assert.Subset(new HashSet<string>(pesquisa()), new HashSet<string> { "91003", "91004" });
                    CheckedListBox filtros = Tela.Controle<CheckedListBox>(nf, "cklbConsulta");
                    // Item 2 of cklbConsulta is checked with RJ chosen as supplier, so 91004 is
                    // listed and 91003 is not.
                    filtros.SelectedIndex = 2;
                    filtros.SetItemChecked(2, true);
                    Tela.Controle<ComboBox>(nf, "cmbFornecedorPesquisa").SelectedValue = rj.ForCliId;
                    List<string> numeros = pesquisa();
                    Assert.Contains("91004", numeros);
                    Assert.DoesNotContain("91003", numeros);
                }
                using (FrmImportacaoExclusao exclusao = new FrmImportacaoExclusao())
                {
                    exclusao.Show();
                    CheckedListBox filtros = Tela.Controle<CheckedListBox>(exclusao, "cklbConsulta");
                    // Item 3 of the deletion screen's filters, together with rdbManual, lists the
                    // batches; column 9 holds each batch's type as text.
                    filtros.SelectedIndex = 3;
                    filtros.SetItemChecked(3, true);
                    Tela.Controle<RadioButton>(exclusao, "rdbManual").Checked = true;
                    exclusao.pesquisar();
                    Tela.Espera(() => false, 1);
                    DataGridView lotes = Tela.Controle<DataGridView>(exclusao, "dgvPesquisa");
                    List<string> tipos = lotes.Rows.Cast<DataGridViewRow>().Select(x => Convert.ToString(x.Cells[9].Value)).ToList();
                    // Besides the NF_Entrada rows, the list holds a row whose type reads 0.
                    Assert.Contains("0", tipos);
                    // The last NF_Entrada batch is made current, and its cell must have a text
                    // colour set rather than Color.Empty.
                    lotes.CurrentCell = lotes.Rows[tipos.LastIndexOf("NF_Entrada")].Cells[1];
                    Assert.NotEqual(Color.Empty, lotes.CurrentCell.InheritedStyle.ForeColor);
                    // Selecting and deleting that batch ends in one message that ends with the
                    // batch type, and in no error.
                    exclusao.selecionaObjeto();
                    exclusao.excluir();
                    Tela.Espera(() => tela.Mensagens.Count > 0, 5);
                }
                Assert.Empty(tela.Erros);
                Assert.EndsWith("(NF_Entrada)", tela.Mensagens.Single());
            }
        }

        /// <summary>
        /// A supplier, customer or CFOP typed in the search that matches none is named in a message,
        /// and nothing is searched.
        /// </summary>
        [Fact]
        public void PesquisaComNomeOuCfopSemCadastroAvisa()
        {
            using (Tela tela = new Tela())
            {
                // The same steps run on the incoming and the outgoing note forms, each disposed by
                // the inner using.
                foreach (ApSelbeMexCat17.view.generico.FrmGenericoMestreDetalhe nf in new ApSelbeMexCat17.view.generico.FrmGenericoMestreDetalhe[] { new FrmNfEntrada(), new FrmNfSaida() })
                    using (nf)
                    {
                        nf.Show();
                        CheckedListBox filtros = Tela.Controle<CheckedListBox>(nf, "cklbConsulta");
                        // Items 2 and 4 of the filter list are checked, for the name combo and the
                        // CFOP combo used below.
                        foreach (int filtro in new[] { 2, 4 })
                        {
                            filtros.SelectedIndex = filtro;
                            filtros.SetItemChecked(filtro, true);
                        }
                        ComboBox nomes = Tela.Controle<ComboBox>(nf, "cmbFornecedorPesquisa"), cfops = Tela.Controle<ComboBox>(nf, "cmbCfopPesquisa");
                        Tela.Espera(() => nomes.DataSource != null && cfops.DataSource != null);
                        // Each search with an unknown value gives one message. The name is cleared
                        // before the CFOP search, so only the CFOP is reported the second time.
                        nomes.Text = "NINGUEM";
                        nf.pesquisarMestre();
                        nomes.Text = "";
                        cfops.Text = "9999";
                        nf.pesquisarMestre();
                        Tela.Espera(() => false, 1);
                    }
                Assert.Empty(tela.Erros);
                // The incoming form's two messages come first, then the outgoing form's, which
                // calls the person Cliente.
                Assert.Equal(new[] { "Fornecedor: NINGUEM, não cadastrado!", "CFOP: 9999, não cadastrado!", "Cliente: NINGUEM, não cadastrado!", "CFOP: 9999, não cadastrado!" }, tela.Mensagens);
            }
        }

        /// <summary>
        /// An incoming and an outgoing invoice, each entered by hand and deleted on its screen, leave
        /// no open batch in an empty month, so that month's files can still be imported; the empty
        /// search after it leaves no invoice selected to edit or delete.
        /// </summary>
        [Fact]
        public void NotaManualExcluidaNaoBloqueiaAImportacaoDoMes()
        {
            ForCli fornecedor = Banco.Diversos("SP");
            Cfop entrada = Banco.Cfop(1403, 1), saida = Banco.Cfop(5405, 2);
            Banco.Produto("MOV1");
            // A month of its own is selected. After a pause of just over a second, a new import
            // batch is generated before any note is entered.
            Banco.SelecionaPeriodo(Banco.EmpresaId, 2, 2023);
            System.Threading.Thread.Sleep(1100);
            LogCadastroBll.geraLoteImportacao();
            try
            {
                using (Tela tela = new Tela())
                {
                    // Every modal dialog is answered Yes, which confirms the deletions.
                    tela.AoAbrirModal = form =>
                    {
                        form.DialogResult = DialogResult.Yes;
                        return true;
                    };
                    using (FrmNfEntrada nf = new FrmNfEntrada())
                    {
                        nf.Show();
                        EntraNota(nf, "92001", fornecedor, entrada, "MOV1");
                        DataGridView notas = Tela.Controle<DataGridView>(nf, "dgvMestre");
                        // The first row is selected and its note deleted. The second excluirMestre
                        // and the alterarMestre run with nothing selected, and must not fail.
                        notas.CurrentCell = notas.Rows[0].Cells[1];
                        nf.selecionarMestre();
                        nf.excluirMestre();
                        Tela.Espera(() => false, 1);
                        nf.excluirMestre();
                        nf.alterarMestre();
                    }
                    using (FrmNfSaida nf = new FrmNfSaida())
                    {
                        nf.Show();
                        ComboBox clientes = Tela.Controle<ComboBox>(nf, "cmbCliente"), cfops = Tela.Controle<ComboBox>(nf, "cmbCfop");
                        Tela.Espera(() => clientes.DataSource != null && cfops.DataSource != null);
                        nf.incluirMestre();
                        Tela.Controle<TextBox>(nf, "txtNrNf").Text = "92002";
                        // The outgoing form also needs a species, set to NFe here.
                        Tela.Controle<ComboBox>(nf, "cmbEspecie").SelectedItem = EnumEspecie.NFe;
                        clientes.SelectedValue = fornecedor.ForCliId;
                        nf.incluirDetalhes();
                        Tela.Controle<TextBox>(nf, "txtCdProduto").Text = "MOV1";
                        typeof(FrmNfSaida).GetMethod("localizaProduto", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nf, null);
                        cfops.SelectedValue = saida.CfopId;
                        Tela.Controle<TextBox>(nf, "txtQtdProduto").Text = "1";
                        Tela.Controle<TextBox>(nf, "txtVlBaseCalcSt").Text = "12";
                        nf.salvarDetalhes();
                        nf.salvarMestre();
                        Tela.Espera(() => false, 1);
                        DataGridView notas = Tela.Controle<DataGridView>(nf, "dgvMestre");
                        notas.CurrentCell = notas.Rows[0].Cells[1];
                        nf.selecionarMestre();
                        nf.excluirMestre();
                        Tela.Espera(() => false, 1);
                        nf.excluirMestre();
                        nf.alterarMestre();
                    }
                    // Exactly six messages and no error are expected from both forms together.
                    Assert.True(tela.Mensagens.Count == 6 && tela.Erros.Count == 0, string.Join(" | ", tela.Mensagens.Concat(tela.Erros.Select(x => x.ToString()))));
                }
                // Both notes are gone from the database.
                Assert.Equal(0, Banco.Contagem("select count(*) from nf_entrada where nr_nota = 92001") + Banco.Contagem("select count(*) from nf_saida where nr_nota = 92002"));
                // existeLog returns null for both types, so no open batch blocks importing this
                // month.
                Assert.Null(new ZalvoVioImportacao.arquivo.ArquivoImportacaoNfEntrada().existeLog(EnumTipoImportacao.NF_Entrada));
                Assert.Null(new ZalvoVioImportacao.arquivo.ArquivoImportacaoNfSaida().existeLog(EnumTipoImportacao.NF_Saida));
            }
            finally
            {
                Banco.Prepara();
            }
        }

        [Fact]
        public void PrimeiroSaldoInicialEOSeguinteEntramPelaTela()
        {
            // A released company of its own, in period 4/2024, so the first balance entered is its
            // first.
            Empresa empresa = Banco.EmpresaLiberada("22333444000181");
            Banco.SelecionaPeriodo(empresa.EmpresaId, 4, 2024);
            try
            {
                Banco.Produto("SALDO1");
                Banco.Produto("SALDO2");
                using (Tela tela = new Tela())
                using (FrmSaldoInicial saldo = new FrmSaldoInicial())
                {
                    saldo.Show();
                    // Espera with a limit of 0 runs before the first incluir, once the form has
                    // been shown.
                    Tela.Espera(() => false, 0);
                    foreach (string codigo in new[] { "SALDO1", "SALDO2" })
                    {
                        saldo.incluir();
                        Tela.Controle<TextBox>(saldo, "txtCdProduto").Text = codigo;
                        // Focus moves to the quantity box after the product code is typed, as
                        // leaving the code box would.
                        Tela.Controle<TextBox>(saldo, "txtQtdProduto").Focus();
                        Tela.Controle<TextBox>(saldo, "txtQtdProduto").Text = "3";
                        Tela.Controle<TextBox>(saldo, "txtVlBaseIcms").Text = "36";
                        Tela.Controle<TextBox>(saldo, "txtVlOpPropria").Text = "30";
                        saldo.salvar();
                        Tela.Espera(() => false, 1);
                    }
                    Assert.True(tela.Mensagens.Count == 0 && tela.Erros.Count == 0, string.Join(" | ", tela.Mensagens.Concat(tela.Erros.Select(x => x.ToString()))));
                }
                // Both balances are stored with the period's last day as dt_saldo, as the literal
                // in the query shows.
                Assert.Equal(2, Banco.Contagem(string.Format("select count(*) from saldo_inicial where qtd_produto = 3 and dt_saldo = '30.04.2024' and id_empresa = {0}", empresa.EmpresaId)));
            }
            finally
            {
                Banco.Prepara();
            }
        }

        [Fact]
        public void ReducaoZSalvaELocalizadaPorTodos()
        {
            EquipamentoEcfBll ecfBll = new EquipamentoEcfBll();
            // The PDV 8 ECF is created only when missing, since the facts share one database.
            if (!ecfBll.Get(null).Any(x => x.NumeroPdv == 8))
                ecfBll.Salvar(new EquipamentoEcf() { EmpresaId = PeriodoSelecionado.EmpresaId, NumeroFabricacao = "MOVIMENTO8", NumeroPdv = 8, Descricao = "CAIXA 8" });
            using (Tela tela = new Tela())
            using (FrmReducaoZ reducao = new FrmReducaoZ())
            {
                reducao.Show();
                Tela.Espera(() => false, 0);
                DataGridView grade = Tela.Controle<DataGridView>(reducao, "dgvPesquisa");
                reducao.incluir();
                // The emission date is the first day of the selected period, so the reduction
                // falls within it.
                Tela.Controle<SpDate>(reducao, "cdtEmissao").Value = PeriodoSelecionado.PrimeiroDiaReferencia;
                Tela.Controle<TextBox>(reducao, "txtNrContRedZ").Text = "7001";
                Tela.Controle<TextBox>(reducao, "txtNrOrdemInicio").Text = "1";
                Tela.Controle<TextBox>(reducao, "txtNrOrdemFim").Text = "9";
                Tela.Controle<TextBox>(reducao, "txtVlTotalDiaInicio").Text = "100";
                Tela.Controle<TextBox>(reducao, "txtVlTotalDiaFim").Text = "150";
                // The ECF combo takes the id of the PDV 8 equipment.
                Tela.Controle<ComboBox>(reducao, "cmbEqECF").SelectedValue = ecfBll.Get(null).First(x => x.NumeroPdv == 8).EquipamentoEcfId;
                reducao.salvar();
                Tela.Espera(() => false, 1);
                // After saving, the grid shows the new reduction's counter, 7001, in column 7.
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), x => x.Cells[7].Value.ToString() == "7001");

                // pesquisar without a filter lists every reduction: the grid's row count equals
                // the count from Get(null).
                reducao.pesquisar();
                Tela.Espera(() => false, 1);
                Assert.Equal(new ReducaoZBll().Get(null).Count(), grade.Rows.Count);
                Assert.True(tela.Mensagens.Count == 0 && tela.Erros.Count == 0, string.Join(" | ", tela.Mensagens.Concat(tela.Erros.Select(x => x.ToString()))));
            }
        }
    }
}

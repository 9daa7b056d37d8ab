/*
 * Drives the program's Windows Forms screens in the test process and checks what they show and
 * save. Each test prepares rows through the business classes and Banco, then opens a screen inside
 * a using block together with a Tela. The Tela collects the messages, errors and modal dialogs the
 * screens raise, and it can answer modal dialogs through AoAbrirModal. Tela.Espera keeps the
 * screens running until a condition holds or a number of seconds passes. Tests that switch company
 * or period put the prepared state back with Banco.Prepara in a finally block. Results are read
 * from grids, captured messages, written files and counts queried from the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using ApSelbeMexCat17.view;
using ApSelbeMexCat17.view.relatorios;
using Microsoft.Reporting.WinForms;
using Xunit;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;

namespace Tests
{
    /// <summary>
    /// The program's screens under Xvfb.
    /// </summary>
    public class TelaTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so Banco.Prepara runs before
        /// each one and every test starts from the prepared company and period.
        /// </summary>
        public TelaTests()
        {
            Banco.Prepara();
        }

        [Fact]
        public void CadaTelaAbreDentroDaJanelaPrincipal()
        {
            // Rows for the search grids to show.
            NfEntradaBll nfEntradaBll = new NfEntradaBll();
            // Invoice 4999 is saved only when a search by that number finds none, so repeated runs
            // leave one copy for the entry-invoice grid to list.
            if (nfEntradaBll.Get(new NotaEntrada() { Numero = 4999 }).Count == 0)
            {
                NotaEntrada nota = new NotaEntrada() { EmpresaId = PeriodoSelecionado.EmpresaId, Serie = 1, Numero = 4999, DataEmissao = DateTime.Now.Date, ForCli = Banco.Diversos("SP") };
                nota.Itens.Add(new NotaEntradaItem() { Produto = Banco.Produto("TELA1"), Cfop = Banco.Cfop(1403, 1), QuantidadeProduto = 1, ValorBaseCalcSt = 1, ValorBaseOpPropria = 1 });
                nfEntradaBll.Salvar(nota);
            }
            // The Tela is created before the main window, so it captures everything the screens
            // raise. The using blocks dispose both objects in reverse order.
            using (Tela tela = new Tela())
            using (FrmMain principal = new FrmMain())
            {
                principal.Show();
                // The screens work on the company and period of the test, not on the file's.
                Banco.Prepara();
                // Reflection finds every concrete Form subclass in the view namespace except the
                // main window. The namespace must match exactly, so forms under the generico and
                // relatorios sub-namespaces are left out.
                Type[] telas = typeof(FrmMain).Assembly.GetTypes()
                    .Where(x => typeof(Form).IsAssignableFrom(x) && !x.IsAbstract && x != typeof(FrmMain) && x.Namespace == "ApSelbeMexCat17.view")
                    .ToArray();
                // The lower bound stops the loop from passing with little or nothing to open if
                // the type search finds fewer screens.
                Assert.True(telas.Length >= 16);
                foreach (Type tipo in telas)
                {
                    Util.OpenForm(tipo, principal);
                    // The condition is never true, so this call only returns when its zero-second
                    // limit runs out. This gives the newly opened screen a turn to load.
                    Tela.Espera(() => false, 0);
                    // Single fails if the screen did not open as an MDI child of the main window,
                    // or if two instances of the same type are open.
                    Form aberta = principal.MdiChildren.Single(x => x.GetType() == tipo);
                    Assert.True(aberta.Visible, tipo.Name);
                    if (aberta is ApSelbeMexCat17.view.generico.FrmGenericoCadastroPadrao)
                        ((ApSelbeMexCat17.view.generico.FrmGenericoCadastroPadrao)aberta).pesquisar();
                    if (aberta is ApSelbeMexCat17.view.generico.FrmGenericoMestreDetalhe)
                    {
                        // The search goes on after its awaits: the rows come before the form closes.
                        DataGridView mestre = Tela.Controle<DataGridView>(aberta, "dgvMestre");
                        ((ApSelbeMexCat17.view.generico.FrmGenericoMestreDetalhe)aberta).pesquisarMestre();
                        // Waits for at least one master row: up to 30 seconds on the entry-invoice
                        // screen and 3 seconds on the other master–detail screens.
                        Tela.Espera(() => mestre.Rows.Count > 0, tipo == typeof(FrmNfEntrada) ? 30 : 3);
                    }
                    // One more second lets late messages and errors arrive before the checks
                    // below.
                    Tela.Espera(() => false, 1);
                    // Any captured error or message fails the test, and the failure names the
                    // screen type and joins the texts with " | ".
                    Assert.True(tela.Erros.Count == 0, tipo.Name + ": " + string.Join(" | ", tela.Erros));
                    Assert.True(tela.Mensagens.Count == 0, tipo.Name + ": " + string.Join(" | ", tela.Mensagens));
                    // The screen is closed so the next pass's Single finds only the next screen.
                    aberta.Close();
                }
            }
        }

        [Fact]
        public void RelatorioDeCfopMostraOsCfopsCadastrados()
        {
            // Makes sure CFOP 5405 exists, so the report has at least that row to show.
            Banco.Cfop(5405, 2);
            // The count is read before the report opens, and the grid must match it exactly.
            int cfops = new CfopBll().Get(null).Count;
            using (Tela tela = new Tela())
            using (FrmRelCfop relatorio = new FrmRelCfop())
            {
                relatorio.Show();
                Tela.Espera(() => false, 0);
                ReportViewer visualizador = Tela.Controle<ReportViewer>(relatorio, "rvRelCfop");
                // Grades and TextoParametros are read from the viewer. The viewer must hold
                // exactly one grid.
                DataGridView grade = visualizador.Grades.Single();
                Assert.Equal(cfops, grade.Rows.Count);
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), x => x.Cells["nrCfop"].Value.ToString().StartsWith("5405"));
                Assert.Contains("EmpresaRevenda", visualizador.TextoParametros);
            }
        }

        /// <summary>
        /// Selects April 2024 of a company whose product CALC1 has an opening balance of 10 on
        /// 31/03/2024 and an incoming invoice of 5 on 10/04/2024, creating them the first time.
        /// </summary>
        static void empresaComMovimento()
        {
            // This is computed before EmpresaLiberada runs, because the company exists after that
            // call. The seed below then runs only the first time. Seeding again would add a second
            // opening balance and a second invoice 77, which would move the totals away from 15
            // and 190.
            bool nova = new EmpresaBll().Get(new Empresa() { Cnpj = "36925814000184" }).Count == 0;
            Empresa empresa = Banco.EmpresaLiberada("36925814000184");
            Banco.SelecionaPeriodo(empresa.EmpresaId, 4, 2024);
            if (nova)
            {
                Produto produto = Banco.Produto("CALC1");
                // Opening balance: 10 units, ICMS base 120 and own-operation base 100, dated
                // 31/03/2024.
                new SaldoInicialBll().Salvar(new SaldoInicial() { EmpresaId = empresa.EmpresaId, Produto = produto, QuantidadeProduto = 10, ValorBaseIcms = 120, ValorBaseOpPropria = 100, DataSaldo = new DateTime(2024, 3, 31), NumeroLogCadastro = LogCadastroBll.getLoteImportacao() });
                NotaEntrada nota = new NotaEntrada() { EmpresaId = empresa.EmpresaId, Serie = 1, Numero = 77, DataEmissao = new DateTime(2024, 4, 10), ForCli = Banco.Diversos("SP") };
                // Incoming invoice item: 5 units, ST base 70 and own-operation base 50. Together
                // with the opening balance this gives 10 + 5 = 15 units and 120 + 70 = 190 in
                // value.
                nota.Itens.Add(new NotaEntradaItem() { Produto = produto, Cfop = Banco.Cfop(1403, 1), QuantidadeProduto = 5, ValorBaseCalcSt = 70, ValorBaseOpPropria = 50 });
                new NfEntradaBll().Salvar(nota);
            }
        }

        [Fact]
        public void CalculoDaTelaGravaOSaldoFinalDoPeriodo()
        {
            empresaComMovimento();
            try
            {
                new SaldoInicialBll();
                using (Tela tela = new Tela())
                using (FrmCalculo calculo = new FrmCalculo())
                {
                    // Every modal the calculation opens is answered with Yes, and the handler
                    // returns true.
                    tela.AoAbrirModal = form =>
                    {
                        form.DialogResult = DialogResult.Yes;
                        return true;
                    };
                    calculo.Show();
                    Tela.Espera(() => false, 0);
                    Tela.Controle<Button>(calculo, "btnCalcular").PerformClick();
                    // The calculation has up to 60 seconds to report success.
                    Tela.Espera(() => tela.Mensagens.Contains("Calculado com sucesso!"), 60);
                    Assert.True(tela.Mensagens.Contains("Calculado com sucesso!"), string.Join(" | ", tela.Mensagens));
                    // April's closing balance must hold the 15 units and 190 value traced in
                    // empresaComMovimento. The row is dated on the first day of the period.
                    Assert.Equal(1, Banco.Contagem(string.Format("select count(*) from saldo_final where qtd_produto = 15 and vl_total = 190 and dt_saldo_final = '01.04.2024' and id_empresa = {0}", PeriodoSelecionado.EmpresaId)));

                    // The next month's balances are saved beside April's.
                    Banco.SelecionaPeriodo(PeriodoSelecionado.EmpresaId, 5, 2024);
                    // Clearing the list makes the wait below need a new success message instead of
                    // the one left from April.
                    tela.Mensagens.Clear();
                    Tela.Controle<Button>(calculo, "btnCalcular").PerformClick();
                    Tela.Espera(() => tela.Mensagens.Contains("Calculado com sucesso!"), 60);
                    Assert.True(tela.Mensagens.Contains("Calculado com sucesso!"), string.Join(" | ", tela.Mensagens));
                }
                // No May movement is seeded, so the May row carries the same 15 units. The query
                // checks only the quantity and the 01.05.2024 date.
                Assert.Equal(1, Banco.Contagem(string.Format("select count(*) from saldo_final where qtd_produto = 15 and dt_saldo_final = '01.05.2024' and id_empresa = {0}", PeriodoSelecionado.EmpresaId)));
            }
            finally
            {
                // Returns to the prepared company and period even when an assertion fails, because
                // the test switched to another company.
                Banco.Prepara();
            }
        }

        [Fact]
        public void ExclusaoDeUmaImportacaoApagaSeusRegistrosECancelaOLog()
        {
            // The pause of 1100 ms comes before a new batch is generated. That batch then tags the
            // Z reduction and both logs of this test.
            System.Threading.Thread.Sleep(1100);
            LogCadastroBll.geraLoteImportacao();
            string lote = LogCadastroBll.getLoteImportacao();
            EquipamentoEcfBll ecfBll = new EquipamentoEcfBll();
            ecfBll.Salvar(new EquipamentoEcf() { EmpresaId = PeriodoSelecionado.EmpresaId, NumeroFabricacao = "EXCLUSAO", NumeroPdv = 9, Descricao = "CAIXA 9" });
            // The search picks back the equipment just saved by its PDV number 9, so the Z
            // reduction can point to it.
            EquipamentoEcf ecf = ecfBll.Get(null).First(x => x.NumeroPdv == 9);
            // Z reduction counter 901 is what the final assertion looks for once the deletion has
            // run.
            new ReducaoZBll().InsertMassa(new List<ReducaoZ>() { new ReducaoZ() { EquipamentoECF = ecf, DataEmissao = DateTime.Now.Date, NumeroOrdemInicio = 1, NumeroOrdemFim = 2, NumeroContadorReducaoZ = 901, ValorTotalizadorDiaInicio = 1, ValorTotalizadorDiaFim = 2, NumeroLogCadastro = lote } });
            LogCadastroBll logCadastroBll = new LogCadastroBll();
            logCadastroBll.insert(new LogCadastro() { DataImportacao = DateTime.Now.Date, HoraImportacao = "10:00", NomeArquivo = "reducao_z.txt", QuantidadeRegistroTotal = 1, QuantidadeRegistrosCorretos = 1, TipoImportacao = EnumTipoImportacao.ReducaoZ, NumeroLog = lote, EmpresaId = PeriodoSelecionado.EmpresaId, AnoMesReferencia = PeriodoSelecionado.AnoMesReferencia, TipoCadastro = EnumTipoCadastro.Importacao, UsuarioImportacao = { UsuarioId = 1 } });
            LogCadastro log = logCadastroBll.getListObjeto(new LogCadastro() { NumeroLog = lote, TipoImportacao = EnumTipoImportacao.ReducaoZ }).Single();
            // A product batch whose product is on an invoice can't be deleted, and the period's
            // closing balance stays.
            Produto produto = Banco.Produto("EXC1");
            // Invoice 9301 puts product EXC1 on an invoice, which is the condition that makes the
            // product batch refuse deletion.
            NotaEntrada nota = new NotaEntrada() { EmpresaId = PeriodoSelecionado.EmpresaId, Serie = 1, Numero = 9301, DataEmissao = DateTime.Now.Date, ForCli = Banco.Diversos("SP") };
            nota.Itens.Add(new NotaEntradaItem() { Produto = produto, Cfop = Banco.Cfop(1403, 1), QuantidadeProduto = 1, ValorBaseCalcSt = 1, ValorBaseOpPropria = 1 });
            new NfEntradaBll().Salvar(nota);
            // A closing balance for EXC1 in the period, which must still exist after the refused
            // deletion.
            new SaldoFinalBll().insertMassa(new List<SaldoFinal>() { new SaldoFinal() { EmpresaId = PeriodoSelecionado.EmpresaId, Produto = produto, QuantidadeProduto = 1, DataSaldoFinal = PeriodoSelecionado.UltimoDiaReferencia } });
            logCadastroBll.insert(new LogCadastro() { DataImportacao = DateTime.Now.Date, HoraImportacao = "10:00", NomeArquivo = "produtos.txt", QuantidadeRegistroTotal = 1, QuantidadeRegistrosCorretos = 1, TipoImportacao = EnumTipoImportacao.Produto, NumeroLog = lote, EmpresaId = PeriodoSelecionado.EmpresaId, AnoMesReferencia = PeriodoSelecionado.AnoMesReferencia, TipoCadastro = EnumTipoCadastro.Importacao, UsuarioImportacao = { UsuarioId = 1 } });
            // The filter keeps only the import log of this batch and type, which is the one
            // selected for deletion.
            LogCadastro logProduto = logCadastroBll.getListObjeto(new LogCadastro() { NumeroLog = lote, TipoImportacao = EnumTipoImportacao.Produto }).Single(x => x.TipoCadastro == EnumTipoCadastro.Importacao);

            using (Tela tela = new Tela())
            using (FrmImportacaoExclusao exclusao = new FrmImportacaoExclusao())
            {
                // The input box gets the reason typed in and its Salvar button pressed, and the
                // handler returns false. Every other modal is answered Yes, and the handler
                // returns true.
                tela.AoAbrirModal = form =>
                {
                    // Looked up for any modal, but used only when the modal is the input box.
                    TextBox motivo = form.Controls.OfType<TextBox>().FirstOrDefault();
                    if (form is ZalvoVio.view.FrmInputMessageBox)
                    {
                        motivo.Text = "importado por engano";
                        form.Controls.OfType<Button>().Single(x => x.Text == "Salvar").PerformClick();
                        return false;
                    }
                    form.DialogResult = DialogResult.Yes;
                    return true;
                };
                exclusao.Show();
                Tela.Espera(() => false, 0);
                // First the product log is deleted. The checks right after require the closing
                // balance to stay and the log to stay uncancelled.
                exclusao.pesquisar(lote);
                exclusao.selecionaObjeto(logProduto.LogCadastroId);
                exclusao.excluir();
                Tela.Espera(() => false, 1);
                Assert.Equal(1, Banco.Contagem("select count(*) from saldo_final where id_produto = " + produto.ProdutoId));
                Assert.Equal(EnumSimNao.Nao, logCadastroBll.getObjeto(logProduto.LogCadastroId).EstaCancelado);
                // Then the Z reduction log of the same batch is deleted.
                exclusao.selecionaObjeto(log.LogCadastroId);
                exclusao.excluir();
                Tela.Espera(() => false, 1);
            }
            // Deleting that log must remove the reductions it tagged, here the one with counter
            // 901.
            Assert.Empty(new ReducaoZBll().Get(null).Where(x => x.NumeroContadorReducaoZ == 901));
            LogCadastro cancelado = logCadastroBll.getObjeto(log.LogCadastroId);
            Assert.Equal(EnumSimNao.Sim, cancelado.EstaCancelado);
            // The reason typed into the input box is stored on the cancelled log.
            Assert.Equal("importado por engano", cancelado.MotivoExclusao);
        }

        [Fact]
        public void RegistroManualRecusaChaveQueNaoConfereEContinuaDemo()
        {
            using (Tela tela = new Tela())
            using (FrmRegistroManual registro = new FrmRegistroManual())
            {
                registro.Show();
                Tela.Espera(() => false, 0);
                // The key does not match, so saving must be refused.
                Tela.Controle<TextBox>(registro, "txtChave").Text = "Zz9Yy8Xx7";
                Tela.Controle<Button>(registro, "btnSalvar").PerformClick();
                Tela.Espera(() => tela.Mensagens.Count > 0, 5);
                // Exactly one message, and it is the refusal.
                Assert.Equal(new[] { "Registro Inválido" }, tela.Mensagens);
                // The ID the key is checked against is made from the chosen company's CNPJ.
                Assert.Equal(PeriodoSelecionado.CnpjEmpresa, Tela.Controle<MaskedTextBox>(registro, "txtCnpj").Text);
            }
            // After the screen closes the program is still in demo mode, and the registro table is
            // still empty.
            Assert.Equal(EnumSimNao.Sim, new RegistroBll().getRegistroDemo());
            Assert.Equal(0, Banco.Contagem("select count(*) from registro"));
        }

        [Fact]
        public void ProdutosNegativosListaASaidaSemSaldo()
        {
            // A second company is freed and April 2024 is selected for it.
            Empresa empresa = Banco.EmpresaLiberada("98765432000198");
            Banco.SelecionaPeriodo(empresa.EmpresaId, 4, 2024);
            try
            {
                Produto produto = Banco.Produto("NEG1");
                // The opening balance is 1 unit on 31/03/2024.
                new SaldoInicialBll().Salvar(new SaldoInicial() { EmpresaId = empresa.EmpresaId, Produto = produto, QuantidadeProduto = 1, ValorBaseIcms = 10, ValorBaseOpPropria = 10, DataSaldo = new DateTime(2024, 3, 31), NumeroLogCadastro = LogCadastroBll.getLoteImportacao() });
                NotaSaida saida = new NotaSaida() { EmpresaId = empresa.EmpresaId, Serie = 1, NumeroNota = 88, DataEmissao = new DateTime(2024, 4, 12), ForCli = Banco.Diversos("SP"), Especie = EnumEspecie.NFe };
                // The sale of 3 units on invoice 88 leaves 1 − 3 = −2, so the product goes
                // negative.
                saida.Itens.Add(new NotaSaidaItem() { Produto = produto, Cfop = Banco.Cfop(5405, 2), QuantidadeProduto = 3, ValorBaseCalculoSaida = 30 });
                new NfSaidaBll().Salvar(saida);
                new SaldoInicialBll();
                ZalvoVio.dao.bll.CalculoProdutoBll.limpaTodasListas();

                using (Tela tela = new Tela())
                using (FrmProdutoNegativos negativos = new FrmProdutoNegativos())
                {
                    negativos.Show();
                    DataGridView grade = Tela.Controle<DataGridView>(negativos, "dgvProdutoNegativos");
                    // The screen has up to 30 seconds to fill its grid.
                    Tela.Espera(() => grade.Rows.Count > 0, 30);
                    // Exactly one real row, leaving out the grid's new-row placeholder.
                    DataGridViewRow linha = grade.Rows.Cast<DataGridViewRow>().Single(x => !x.IsNewRow);
                    // Columns checked: 1 is the movement kind, 4 the invoice number as a decimal,
                    // 7 the product code and 8 the balance of −2.
                    Assert.Equal("Saída", linha.Cells[1].Value);
                    Assert.Equal(88m, linha.Cells[4].Value);
                    Assert.Equal("NEG1", linha.Cells[7].Value);
                    Assert.Equal(-2m, (decimal)linha.Cells[8].Value);
                }
            }
            finally
            {
                Banco.Prepara();
            }
        }

        [Fact]
        public void ArquivoMagneticoDoPeriodoComCupomEcf()
        {
            // The samples imported: opening balance in 03/2024; invoices, a Z reduction and its
            // ECF coupon in 04/2024, the period selected.
            new ImportacaoTests();
            // Static helpers of ImportacaoTests load the sample balances and invoices described
            // above.
            ImportacaoTests.saldos();
            ImportacaoTests.notasDeEntrada();
            ImportacaoTests.notasDeSaida();
            try
            {
                new SaldoInicialBll();
                ZalvoVio.dao.bll.CalculoProdutoBll.limpaTodasListas();
                // The application path is pointed at the temp folder, so the file below is read
                // from the temp folder's Magnetico subfolder.
                Util.caminhoAplicacao = Path.GetTempPath();
                using (Tela tela = new Tela())
                using (FrmArquivoMagnetico magnetico = new FrmArquivoMagnetico())
                {
                    magnetico.Show();
                    Tela.Espera(() => false, 0);
                    Tela.Controle<Button>(magnetico, "btnCalcularGerarArquivoMagnetico").PerformClick();
                    // Waits up to 60 seconds for any message. The first message must announce
                    // success.
                    Tela.Espera(() => tela.Mensagens.Count > 0, 60);
                    Assert.True(tela.Mensagens.First().StartsWith("Arquivo Magnético gerado com sucesso"), string.Join(" | ", tela.Mensagens));
                }
                string[] linhas = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "Magnetico", "45612378000184_042024.txt"));
                // The checks cover the record prefix of the first line, a 02 line that names
                // PROD001, three exact 03 lines, the exact fourth line from the end, and the
                // prefix of the last line.
                Assert.StartsWith("01", linhas.First());
                Assert.Contains(linhas, x => x.StartsWith("02") && x.Contains("PROD001"));
                // The coupon of Z reduction 123, ECF 001: model 2D, tax status F, and its product.
                Assert.Contains("03M20240415001010100011204567" + "2D" + "000001000050000123" + "0000000010000000" + "0000000015000000", linhas);
                Assert.Contains("03A20240415001" + "F   " + "000005000000", linhas);
                Assert.Contains("03P20240415001" + "0000000001000" + "0000000001500" + "0000000000800" + "PROD002       ", linhas);
                Assert.Equal("060300000000000003", linhas[linhas.Length - 4]);
                Assert.StartsWith("06", linhas.Last());
            }
            finally
            {
                Banco.Prepara();
            }
        }

        [Fact]
        public void PlanilhaDoProdutoMostraOCalculoDoPeriodo()
        {
            empresaComMovimento();
            try
            {
                new SaldoInicialBll();
                ZalvoVio.dao.bll.CalculoProdutoBll.limpaTodasListas();

                using (Tela tela = new Tela())
                using (Form dono = new Form())
                {
                    // This stays null until a modal holding the calculation report opens. Modals
                    // without that viewer are passed through with true.
                    string conteudo = null;
                    tela.AoAbrirModal = form =>
                    {
                        // Find searches nested controls as well, so the viewer is found wherever
                        // it sits in the modal.
                        ReportViewer visualizador = form.Controls.Find("rpvCalculoProduto", true).OfType<ReportViewer>().FirstOrDefault();
                        if (visualizador != null)
                        {
                            string mimeType, encoding, extensao; string[] streams; Warning[] avisos;
                            // The report is rendered to PDF and its bytes are decoded as UTF-8, so
                            // the assertions can search its text.
                            conteudo = System.Text.Encoding.UTF8.GetString(visualizador.LocalReport.Render("PDF", null, out mimeType, out encoding, out extensao, out streams, out avisos));
                        }
                        return true;
                    };
                    dono.Show();
                    new FrmRelCalculoPlanilhaProduto().preencheRelatorioPlanilhaProduto(dono, 0, false);
                    // Any message that does not start with "Calculando" also ends the wait. A
                    // failure then stops the wait early instead of running the full 60 seconds.
                    Tela.Espera(() => conteudo != null || tela.Mensagens.Any(x => !x.StartsWith("Calculando")), 60);
                    Assert.True(conteudo != null, string.Join(" | ", tela.Mensagens));
                    // The invoice line: date 10/04/2024, series 1, number 77, quantity 5,000 and
                    // ST base 70,00.
                    Assert.Contains("10/04/2024;1;77;5,000;70,00", conteudo);
                    // The totals: 15 units worth 190,00, and a unit value of 190 / 15 = 12,666667
                    // to six places.
                    Assert.Contains(";15,000;12,666667;190,00;CALC1;", conteudo);
                    Assert.Contains("MesAnoRef: " + PeriodoSelecionado.MesAnoReferenciaFormatada, conteudo);
                }
            }
            finally
            {
                Banco.Prepara();
            }
        }

        /// <summary>
        /// Chooses the file of the type on the import screen, as its file dialog does, and presses
        /// Verificar.
        /// </summary>
        static void verificaArquivo(FrmImportacao importacao, EnumTipoImportacao tipo, string caminho)
        {
            // The import type is set before the file is chosen, in the same order as on the
            // screen.
            Tela.Controle<ComboBox>(importacao, "cmbTipoImportacao").SelectedItem = tipo;
            // The private dialog is reached by reflection and given the path, and the private
            // method it normally feeds is called. No dialog is shown.
            OpenFileDialog dialogo = (OpenFileDialog)typeof(FrmImportacao).GetField("openFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(importacao);
            dialogo.FileName = caminho;
            typeof(FrmImportacao).GetMethod("selecionaArquivo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(importacao, null);
            Tela.Controle<Button>(importacao, "btnVerificarArquivo").PerformClick();
        }

        [Fact]
        public void ExportacoesDaImportacaoLevamAsLinhasIncorretas()
        {
            // A fixed Z reduction line that verification is expected to reject.
            string reducaoZ = "000123000001000050000000001000000000000015000015042024XX091010100011204567";
            string nfe = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "nf_saida.txt"))[0];
            // Characters 43 to 56 (14 of them) of the first sample invoice line are replaced with
            // "PRODX2" padded to 14 characters, a product that is not registered.
            nfe = nfe.Substring(0, 43) + "PRODX2        " + nfe.Substring(57);
            using (Tela tela = new Tela())
            using (FrmImportacao importacao = new FrmImportacao())
            {
                importacao.Show();
                Tela.Espera(() => false, 0);
                DataGridView incorretos = Tela.Controle<DataGridView>(importacao, "dgvIncorretos");
                // Writes the single line to a temp file named after the type, verifies it, and
                // waits until rejected rows appear and the Excel button is enabled. It returns the
                // path.
                Func<EnumTipoImportacao, string, string> verifica = (tipo, linha) =>
                {
                    string caminho = Path.Combine(Path.GetTempPath(), tipo + "_exportacao.txt");
                    File.WriteAllLines(caminho, new[] { linha });
                    verificaArquivo(importacao, tipo, caminho);
                    Tela.Espera(() => incorretos.Rows.Count > 0 && Tela.Controle<Button>(importacao, "btnExcel").Enabled);
                    return caminho;
                };

                // The text file of the Z reductions' rejected lines.
                string erros = verifica(EnumTipoImportacao.ReducaoZ, reducaoZ).Replace(".txt", "_Erro.txt");
                // A file left by an earlier run is removed, so the read below sees only this
                // export.
                File.Delete(erros);
                Tela.Controle<Button>(importacao, "button1").PerformClick();
                // The error file must hold one line, and that line starts with the rejected input.
                Assert.StartsWith(reducaoZ, File.ReadAllLines(erros).Single());

                // The Excel sheet of the outgoing invoices' rejected lines: an NF-e has no Z reduction.
                verifica(EnumTipoImportacao.NF_Saida, nfe);
                // The Excel export writes its file path to the console. Output is captured so the
                // path can be read, and the original writer is restored even if the click throws.
                TextWriter console = Console.Out;
                StringWriter saida = new StringWriter();
                Console.SetOut(saida);
                try
                {
                    Tela.Controle<Button>(importacao, "btnExcel").PerformClick();
                }
                finally
                {
                    Console.SetOut(console);
                }
                // Trim drops the line break after the path.
                string[] planilha = File.ReadAllLines(saida.ToString().Trim());
                // A header line plus the single rejected invoice line.
                Assert.Equal(2, planilha.Length);
                Assert.Contains("PRODX2", planilha[1]);
                Assert.Contains("Produto não cadastrado", planilha[1]);
            }
        }

        /// <summary>
        /// A file whose reading stops, and an import that the business layer refuses (a demo past its
        /// 30 invoices of the year), are shown as errors and the screen goes on.
        /// </summary>
        [Fact]
        public void ImportacaoQueFalhaMostraOErro()
        {
            Empresa empresa = Banco.EmpresaLiberada("85296374000159");
            // The current month and year are selected, so the 30 seeded invoices fall in the year
            // being imported.
            Banco.SelecionaPeriodo(empresa.EmpresaId, DateTime.Now.Month, DateTime.Now.Year);
            try
            {
                Produto produto = Banco.Produto("IMP1");
                Cfop cfop = Banco.Cfop(1403, 1);
                // Thirty invoices numbered 1 to 30, all tagged with log number "DEMO", which reach
                // the demo allowance described above.
                List<NotaEntrada> notas = Enumerable.Range(1, 30).Select(i => new NotaEntrada() { EmpresaId = empresa.EmpresaId, Serie = 1, Numero = i, DataEmissao = DateTime.Now.Date, ForCli = Banco.Diversos("SP"), NumeroLogCadastro = "DEMO" }).ToList();
                notas.ForEach(x => x.Itens.Add(new NotaEntradaItem() { Produto = produto, Cfop = cfop, QuantidadeProduto = 1, ValorBaseCalcSt = 1, ValorBaseOpPropria = 1 }));
                new NfEntradaBll().insertMassa(notas);
                string forCli = Path.Combine(Path.GetTempPath(), "forcli_curto.txt"), produtos = Path.Combine(Path.GetTempPath(), "produtos_demo.txt");
                File.WriteAllLines(forCli, new[] { "000101 LINHA CURTA" });
                // The first 8 characters of the first sample product line are replaced with
                // PRODDEMO, so the product is new.
                File.WriteAllLines(produtos, new[] { "PRODDEMO" + File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "produtos.txt"))[0].Substring(8) });
                using (Tela tela = new Tela())
                using (FrmImportacao importacao = new FrmImportacao())
                {
                    tela.AoAbrirModal = form =>
                    {
                        form.DialogResult = DialogResult.Yes;
                        return true;
                    };
                    importacao.Show();
                    Tela.Espera(() => false, 0);
                    foreach (Tuple<EnumTipoImportacao, string> arquivo in new[] { Tuple.Create(EnumTipoImportacao.Cliente_Fornecedor, forCli), Tuple.Create(EnumTipoImportacao.Produto, produtos) })
                    {
                        verificaArquivo(importacao, arquivo.Item1, arquivo.Item2);
                        // For the short file the wait also ends when a message appears, since
                        // Importar may never become enabled for it. For the product file it waits
                        // for Importar to be enabled.
                        Tela.Espera(() => Tela.Controle<Button>(importacao, "btnImportar").Enabled || arquivo.Item2 == forCli && tela.Mensagens.Count > 0, 10);
                    }
                    Tela.Controle<Button>(importacao, "btnImportar").PerformClick();
                    // Up to 10 seconds for the message that mentions the demo.
                    Tela.Espera(() => tela.Mensagens.Any(x => x.Contains("DEMO")), 10);
                    // The failures must come back as messages, not as captured errors.
                    Assert.Empty(tela.Erros);
                    Assert.Contains(tela.Mensagens, x => x.Contains("Erro Linha: 1"));
                    Assert.Contains(tela.Mensagens, x => x.Contains("Sistema DEMO"));
                }
                // The refused import leaves PRODDEMO unsaved.
                Assert.Null(new ProdutoBll().getObjeto("PRODDEMO"));
            }
            finally
            {
                Banco.Prepara();
            }
        }

        [Fact]
        public void PesquisaDeProdutosTodosListaCadaAliquota()
        {
            // Products ALIQ12 and ALIQ25 are named from the first two characters of their rate and
            // saved with that rate.
            foreach (string aliquota in new[] { "12,00", "25,00" })
            {
                Produto produto = Banco.Produto("ALIQ" + aliquota.Substring(0, 2));
                produto.ValorAliquotaIcms = decimal.Parse(aliquota);
                new ProdutoBll().Salvar(produto);
            }
            // ALIQ18 is created without a rate being set. The check below expects the three
            // distinct rates 12, 18 and 25.
            Banco.Produto("ALIQ18");
            using (Tela tela = new Tela())
            using (FrmProduto produtos = new FrmProduto())
            {
                produtos.Show();
                Tela.Espera(() => false, 0);
                DataGridView grade = Tela.Controle<DataGridView>(produtos, "dgvPesquisa");
                produtos.pesquisar();
                Tela.Espera(() => grade.Rows.Count > 0, 10);
                // One more second after the first rows appear, so the grid is complete before it
                // is counted.
                Tela.Espera(() => false, 1);
                Assert.Equal(new ProdutoBll().Get(new Produto()).Count, grade.Rows.Count);
                // Column 4 must hold exactly these three distinct values in sorted order, so every
                // product in the database has one of these rates.
                Assert.Equal(new[] { "12,000", "18,000", "25,000" }, grade.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[4].Value.ToString()).Distinct().OrderBy(x => x));

                // A rate chosen while editing is not the search's.
                int todos = grade.Rows.Count;
                produtos.incluir();
                Tela.Controle<ComboBox>(produtos, "cmbVlAliqIcms").SelectedItem = "25,00";
                produtos.cancelar();
                produtos.pesquisar();
                Tela.Espera(() => false, 1);
                Assert.Equal(todos, grade.Rows.Count);
            }
        }

        [Fact]
        public void ExclusaoFiltraOsLotesPeloTipoEscolhido()
        {
            LogCadastroBll logCadastroBll = new LogCadastroBll();
            foreach (EnumTipoImportacao tipo in new[] { EnumTipoImportacao.Produto, EnumTipoImportacao.ReducaoZ })
                logCadastroBll.insert(new LogCadastro() { DataImportacao = DateTime.Now.Date, HoraImportacao = "11:00", NomeArquivo = tipo + ".txt", QuantidadeRegistroTotal = 1, QuantidadeRegistrosCorretos = 1, TipoImportacao = tipo, NumeroLog = "TIPO" + (int)tipo, EmpresaId = PeriodoSelecionado.EmpresaId, AnoMesReferencia = PeriodoSelecionado.AnoMesReferencia, TipoCadastro = EnumTipoCadastro.Importacao, UsuarioImportacao = { UsuarioId = 1 } });
            using (Tela tela = new Tela())
            using (FrmImportacaoExclusao exclusao = new FrmImportacaoExclusao())
            {
                exclusao.Show();
                Tela.Espera(() => false, 0);
                CheckedListBox filtros = Tela.Controle<CheckedListBox>(exclusao, "cklbConsulta");
                filtros.SelectedIndex = 0;
                // The first consulta filter is checked before the type combo is read.
                filtros.SetItemChecked(0, true);
                Tela.Espera(() => false, 0);
                ComboBox tipos = Tela.Controle<ComboBox>(exclusao, "cmbTipoImportacao");
                // The type combo must list six import types.
                Assert.Equal(6, tipos.Items.Count);
                tipos.SelectedItem = EnumTipoImportacao.ReducaoZ;
                exclusao.pesquisar();
                DataGridView grade = Tela.Controle<DataGridView>(exclusao, "dgvPesquisa");
                // Rows whose first cell is empty are skipped. Column 1 holds the batch number.
                List<string> lotes = grade.Rows.Cast<DataGridViewRow>().Where(x => x.Cells[0].Value != null).Select(x => x.Cells[1].Value.ToString()).ToList();
                Assert.Contains("TIPO" + (int)EnumTipoImportacao.ReducaoZ, lotes);
                Assert.DoesNotContain("TIPO" + (int)EnumTipoImportacao.Produto, lotes);
                // Every listed row shows ReducaoZ in column 9.
                Assert.All(grade.Rows.Cast<DataGridViewRow>().Where(x => x.Cells[0].Value != null), x => Assert.Equal("ReducaoZ", x.Cells[9].Value));
            }
        }

        [Fact]
        public void JanelaPrincipalEntraEscolheEmpresaLiberadaEAbreCadaTela()
        {
            EmpresaBll empresaBll = new EmpresaBll();
            // The new company is saved but not freed, so selecting it is refused at first.
            empresaBll.Salvar(Banco.NovaEmpresa("11444777000161"));
            Empresa empresa = empresaBll.Get(new Empresa() { Cnpj = "11444777000161" }).Single();
            using (Tela tela = new Tela())
            using (FrmMain principal = new FrmMain())
            {
                principal.Show();
                Tela.Espera(() => false, 0);
                ToolStripMenuItem menu = (ToolStripMenuItem)principal.MainMenuStrip.Items["mnuPrincipal"];
                Tela.Controle<TextBox>(principal, "txtLogin").Text = "admin";
                Tela.Controle<TextBox>(principal, "txtSenha").Text = "errada";
                Tela.Controle<Button>(principal, "btnEntrar").PerformClick();
                // A wrong password shows the login message and leaves the main menu disabled.
                Assert.Equal("Usuário ou senha inválidos!", Tela.Controle<Label>(principal, "lblMensagemLogin").Text);
                Assert.False(menu.Enabled);

                Tela.Controle<TextBox>(principal, "txtSenha").Text = "admin";
                Tela.Controle<Button>(principal, "btnEntrar").PerformClick();
                Assert.True(menu.Enabled);

                ComboBox empresas = Tela.Controle<ComboBox>(principal, "cmbEmpresa");
                // The company is chosen by its id, which is the combo's value.
                empresas.SelectedValue = empresa.EmpresaId;
                Tela.Controle<ComboBox>(principal, "cmbMes").SelectedItem = EnumMes.abril;
                Tela.Controle<NumericUpDown>(principal, "nudAno").Value = 2024;
                Tela.Controle<Button>(principal, "btnSelecionar").PerformClick();
                Tela.Espera(() => tela.Mensagens.Count > 0, 5);
                Assert.Contains(tela.Mensagens, x => x.StartsWith("Essa empresa ainda não foi liberada"));
                // The refused selection leaves the selected period on the previous company.
                Assert.NotEqual(empresa.EmpresaId, PeriodoSelecionado.EmpresaId);

                // Once the CNPJ is freed, the same selection goes through and fills
                // PeriodoSelecionado.
                empresaBll.desbloqueiaCnpj(empresa.EmpresaId);
                Tela.Controle<Button>(principal, "btnSelecionar").PerformClick();
                Assert.Equal(empresa.EmpresaId, PeriodoSelecionado.EmpresaId);
                Assert.Equal(EnumMes.abril, PeriodoSelecionado.Mes);
                Assert.Equal(2024, PeriodoSelecionado.Ano);
                Assert.Equal("11444777000161", PeriodoSelecionado.CnpjEmpresa);
                Assert.Contains(empresa.RazaoSocial, principal.Text);
                // Selecting a period also writes PeriodoSelecionado.xml under the application
                // path.
                Assert.True(File.Exists(Path.Combine(Util.caminhoAplicacao, "PeriodoSelecionado.xml")));

                foreach (ToolStripMenuItem grupo in menu.DropDownItems)
                {
                    foreach (ToolStripMenuItem entrada in grupo.DropDownItems)
                    {
                        // The message and modal counts are taken before the click, and Skip
                        // examines only what this entry adds.
                        int mensagens = tela.Mensagens.Count, modais = tela.Modais.Count;
                        Assert.True(entrada.Enabled, entrada.Name);
                        entrada.PerformClick();
                        // Waits up to 60 seconds for an MDI child or a new modal.
                        Tela.Espera(() => principal.MdiChildren.Length > 0 || tela.Modais.Count > modais, 60);
                        // An entry passes if it opens a child screen, opens a modal whose name
                        // starts with FrmRel, or reports that there are no entries.
                        Assert.True(principal.MdiChildren.Length > 0 || tela.Modais.Skip(modais).Any(x => x.Name.StartsWith("FrmRel")) || tela.Mensagens.Skip(mensagens).Any(x => x.StartsWith("Não existe lançamentos")), entrada.Name + ": " + string.Join(" | ", tela.Mensagens.Skip(mensagens)));
                        // Children are closed so the next entry's wait starts with none open.
                        foreach (Form filha in principal.MdiChildren)
                            filha.Close();
                    }
                }
            }
        }
    }
}

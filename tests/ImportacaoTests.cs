/*
 * Runs each file import and checks what reaches the database. An import copies a file from data/
 * to the temp folder with one wrong line appended, reads it and checks that only that line is
 * rejected and written to an _Erro.txt file. It then bulk-inserts the accepted rows and writes one
 * log row. The static dictionary importados keeps each import's accepted rows, so each import runs
 * once per test run. Helpers for later imports first call the helpers of the records they depend
 * on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.arquivo;

namespace Tests
{
    /// <summary>
    /// Each import as FrmImportacao runs it: ler fills the correct and incorrect lists, the BLL's
    /// bulk insert writes the correct rows and salvarLog writes the import's log row. The files
    /// are in data/, for the company 45612378000184.
    /// </summary>
    public class ImportacaoTests
    {
        /// <summary>
        /// The field is static, so the company is created only once for the class, while
        /// Banco.Prepara still runs before every fact. Zero means it has not been created yet.
        /// </summary>
        static int empresaId;

        public ImportacaoTests()
        {
            Banco.Prepara();
            if (empresaId == 0)
                empresaId = Banco.EmpresaLiberada("45612378000184").EmpresaId;
        }

        /// <summary>
        /// Copies a data file to the temp folder with extra lines at its end and returns the copy's
        /// path; the file in data/ is not changed.
        /// </summary>
        static string arquivo(string nome, params string[] linhasAMais)
        {
            string destino = Path.Combine(Path.GetTempPath(), nome);
            File.WriteAllLines(destino, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", nome)).Concat(linhasAMais));
            return destino;
        }

        /// <summary>
        /// Counts log_cadastro rows with tp_cadastro 1 for one import type and this company.
        /// importa expects exactly 1 after its salvarLog.
        /// </summary>
        static int logs(EnumTipoImportacao tipo)
        {
            return Banco.Contagem(string.Format("select count(*) from log_cadastro where tp_cadastro = 1 and tp_importacao = {0} and id_empresa = {1}", (int)tipo, empresaId));
        }

        /// <summary>
        /// Reads the file with one more, wrong line, writes its _Erro.txt, inserts the correct
        /// rows and the log row; returns the correct rows.
        /// </summary>
        static List<TT> importa<T, TT>(ArquivoImportacao<T, TT> leitor, string nome, string linhaErrada, string erro, Action<List<TT>> insere, EnumTipoImportacao tipo)
        {
            string caminho = arquivo(nome, linhaErrada);
            leitor.ler(caminho);
            // After ler reads a file with one bad line, arquivoFoiVerificado is Nao and the
            // incorrect list holds exactly one entry.
            Assert.Equal(EnumSimNao.Nao, leitor.arquivoFoiVerificado);
            Assert.Single(leitor.getListaIncorretaImportacao());

            // The error file's name is the path without its four-character extension plus
            // _Erro.txt, so /tmp/produtos.txt gives /tmp/produtos_Erro.txt. Deleting it first
            // keeps lines from an earlier run out of the Single read.
            string arquivoErros = caminho.Substring(0, caminho.Length - 4) + "_Erro.txt";
            File.Delete(arquivoErros);
            leitor.gerarArquivoTextoComErros(arquivoErros);
            // The error line starts with the rejected input line and contains the expected
            // message.
            string linhaDeErro = File.ReadAllLines(arquivoErros).Single();
            Assert.StartsWith(linhaErrada, linhaDeErro);
            Assert.Contains(erro, linhaDeErro);

            List<TT> corretos = leitor.getListaCorreta();
            // insere receives only the correct rows; salvarLog writes the log row afterwards.
            insere(corretos);
            leitor.salvarLog(tipo);
            Assert.Equal(1, logs(tipo));
            return corretos;
        }

        /// <summary>
        /// Maps an import name to its List&lt;TT&gt;, stored as object. Being static, it outlives
        /// each fact, so a later fact reuses rows imported by an earlier one.
        /// </summary>
        static Dictionary<string, object> importados = new Dictionary<string, object>();

        /// <summary>
        /// Runs an import once, in its period, and keeps its correct rows: the imports build on each
        /// other as the user runs them (customers and products before the invoices).
        /// </summary>
        static List<TT> umaVez<TT>(string nome, int mes, Func<List<TT>> importacao)
        {
            if (!importados.ContainsKey(nome))
            {
                Banco.SelecionaPeriodo(empresaId, mes, 2024);
                importados[nome] = importacao();
            }
            // The period is selected on every call, not just the first. A cached import still
            // leaves the fact in that import's month, whatever was selected before.
            Banco.SelecionaPeriodo(empresaId, mes, 2024);
            return (List<TT>)importados[nome];
        }

        /// <summary>
        /// Builds a line from the data file's first line by overwriting valor.Length characters
        /// from posicao, so the length stays the same. With posicao 206 and a 14-character CNPJ,
        /// characters 206 to 219 are replaced; with an empty valor the line is unchanged.
        /// </summary>
        static string linha(string nome, int posicao, string valor)
        {
            string original = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", nome))[0];
            return original.Substring(0, posicao) + valor + original.Substring(posicao + valor.Length);
        }

        static List<Produto> produtos()
        {
            // The appended product line is refused for its rate, and two correct rows are expected
            // from the file.
            return umaVez("produtos", 3, () => importa(new ArquivoImportacaoProduto(), "produtos.txt",
                "PROD003       22021000     ALIQUOTA ERRADA                                                                                     017000UN 0101202431122099",
                "Aliquota Inválida", new ProdutoBll().insertMassa, EnumTipoImportacao.Produto));
        }

        static List<ForCli> clientesFornecedores()
        {
            // The appended line is the file's first line with another CNPJ written at position
            // 206.
            return umaVez("forcli", 3, () => importa(new ArquivoImportacaoForCli(), "forcli.txt",
                linha("forcli.txt", 206, "11222333000182"), "CNPJ já inválido", new ForCliBll().insertMassa, EnumTipoImportacao.Cliente_Fornecedor));
        }

        internal static List<SaldoInicial> saldos()
        {
            // Products are imported first because the balance file names them. The bad line has
            // PROD999 written at position 62, which is not registered.
            produtos();
            return umaVez("saldo", 3, () => importa(new ArquivoImportacaoSaldoInicial(), "saldo_inicial.txt",
                linha("saldo_inicial.txt", 62, "PROD999"), "Produto não cadastrado", new SaldoInicialBll().insertMassa, EnumTipoImportacao.Saldo_Inicial));
        }

        static List<ReducaoZ> reducoes()
        {
            return umaVez("reducaoz", 4, () =>
            {
                // The ECF with this fabrication number is saved before reading. The bad line
                // replaces that number at position 54 with one that is not registered.
                new EquipamentoEcfBll().Salvar(new EquipamentoEcf() { EmpresaId = empresaId, NumeroFabricacao = "BE091010100011204567", NumeroPdv = 1, Descricao = "CAIXA 1" });
                return importa(new ArquivoImportacaoReducaoZ(), "reducao_z.txt",
                    linha("reducao_z.txt", 54, "XX091010100011204567"), "Equipamento ECF não cadastrado", new ReducaoZBll().InsertMassa, EnumTipoImportacao.ReducaoZ);
            });
        }

        internal static List<NotaEntrada> notasDeEntrada()
        {
            produtos();
            clientesFornecedores();
            Banco.Cfop(1403, 1);
            // The bad line has a new value at position 16 whose date falls outside the selected
            // month. The accepted notes go through insertMassa and then updateMassa, in that
            // order.
            return umaVez("nfentrada", 4, () => importa(new ArquivoImportacaoNfEntrada(), "nf_entrada.txt",
                linha("nf_entrada.txt", 16, "000124100520240000000010000PROD001"), "Mês/Ano fora do periodo", lista =>
                {
                    NfEntradaBll nfEntradaBll = new NfEntradaBll();
                    nfEntradaBll.insertMassa(lista);
                    nfEntradaBll.updateMassa(lista);
                }, EnumTipoImportacao.NF_Entrada));
        }

        internal static List<NotaSaida> notasDeSaida()
        {
            produtos();
            reducoes();
            // The CFOP is set up outside umaVez, so it exists on every call, even when the import
            // result comes from the cache.
            Banco.Cfop(5405, 2);
            return umaVez("nfsaida", 4, () => importa(new ArquivoImportacaoNfSaida(), "nf_saida.txt",
                linha("nf_saida.txt", 43, "PROD999       "), "Produto não cadastrado", lista =>
                {
                    NfSaidaBll nfSaidaBll = new NfSaidaBll();
                    nfSaidaBll.insertMassa(lista);
                    nfSaidaBll.updateMassa(lista);
                }, EnumTipoImportacao.NF_Saida));
        }

        [Fact]
        public void ProdutosImportados()
        {
            Assert.Equal(2, produtos().Count);
            Assert.Equal(18m, new ProdutoBll().getObjeto("PROD001").ValorAliquotaIcms);
            Assert.Null(new ProdutoBll().getObjeto("PROD003"));
        }

        [Fact]
        public void ClientesFornecedoresImportados()
        {
            Assert.Single(clientesFornecedores());
            ForCli forCli = new ForCliBll().getForCliCnpj("11222333000181");
            Assert.Equal("DISTRIBUIDORA EXEMPLO LTDA", forCli.RazaoSocial);
            Assert.Equal("ISENTO", forCli.InscricaoEstadual);
        }

        [Fact]
        public void SaldosIniciaisImportados()
        {
            Assert.Single(saldos());
            SaldoInicial saldo = new SaldoInicialBll().Get(null).Single(x => x.Produto.Codigo == "PROD001");
            Assert.Equal(10m, saldo.QuantidadeProduto);
            Assert.Equal(120m, saldo.ValorBaseIcms);
        }

        [Fact]
        public void ReducoesZImportadas()
        {
            Assert.Single(reducoes());
            ReducaoZ reducaoZ = new ReducaoZBll().ObterPorReferencia(4, 2024).Single(x => x.NumeroContadorReducaoZ == 123);
            Assert.Equal(new DateTime(2024, 4, 15), reducaoZ.DataEmissao);
        }

        [Fact]
        public void NotasDeEntradaImportadasComItens()
        {
            Assert.Single(notasDeEntrada());
            // Only note 123 is expected in the month filter, with the supplier's CNPJ and two
            // stored items.
            NotaEntrada nota = new NfEntradaBll().Get(new NotaEntrada() { Numero = 123, filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Mes }).Single();
            Assert.Equal("11222333000181", nota.ForCli.Cnpj);
            Assert.Equal(2, Banco.Contagem("select count(*) from nf_entrada_itens where id_nf_entrada = " + nota.NfEntradaId));
            // The import's log is found by its own month from another period.
            Banco.SelecionaPeriodo(empresaId, 5, 2024);
            Assert.NotNull(new LogCadastroBll().existeLog(4, 2024, EnumTipoImportacao.NF_Entrada));
        }

        /// <summary>
        /// Another client saves invoices while a bulk import of invoices runs, in a year of its own:
        /// neither takes the other's ids.
        /// </summary>
        [Fact]
        public void NotasImportadasEnquantoOutroClienteIncluiNotas()
        {
            // Year 2019 keeps these notes apart from the 2024 imports. While a task bulk-inserts
            // 2000 notes, the loop inserts one note every 20 ms through its own Cat17Context,
            // numbered from 90001 upwards.
            Banco.SelecionaPeriodo(empresaId, 1, 2019);
            ForCli fornecedor = Banco.Diversos("SP");
            List<NotaEntrada> notas = Enumerable.Range(1, 2000).Select(i => new NotaEntrada() { EmpresaId = empresaId, ForCli = fornecedor, Numero = i, DataEmissao = new DateTime(2019, 1, 10) }).ToList();
            System.Threading.Tasks.Task importacao = System.Threading.Tasks.Task.Run(() => new NfEntradaBll().insertMassa(notas));
            int outroCliente = 0;
            while (!importacao.IsCompleted)
            {
                using (var db = new ZalvoVio.dao.Cat17Context())
                    db.ExecutarComando(string.Format("insert into nf_entrada (id_empresa, id_for_cli, nr_nota, dt_emissao) values ({0}, {1}, {2}, '10.01.2019')", empresaId, fornecedor.ForCliId, 90000 + ++outroCliente));
                System.Threading.Thread.Sleep(20);
            }
            // Wait rethrows any failure from the bulk insert.
            importacao.Wait();
            // The count must equal 2000 plus however many notes the loop wrote, so no row from
            // either side was lost or overwritten.
            Assert.Equal(2000 + outroCliente, Banco.Contagem("select count(*) from nf_entrada where extract(year from dt_emissao) = 2019 and id_empresa = " + empresaId));
        }

        [Fact]
        public void NotasDeSaidaECuponsImportados()
        {
            List<NotaSaida> notas = notasDeSaida();
            Assert.Equal(2, notas.Count);
            List<NotaSaida> salvas = new NfSaidaBll().Get(new NotaSaida() { filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Mes });
            Assert.Equal(EnumEspecie.NFe, salvas.Single(x => x.NumeroNota == 456).Especie);
            NotaSaida cupom = salvas.Single(x => x.NumeroNota == 789);
            Assert.Equal(EnumEspecie.ECF, cupom.Especie);
            // The coupon's ReducaoZ is read back by id and must carry the counter of the single
            // reduction that reducoes imported.
            Assert.Equal(reducoes().Single().NumeroContadorReducaoZ, new ReducaoZBll().GetById(cupom.ReducaoZ.ReducaoZId).NumeroContadorReducaoZ);
        }

        [Fact]
        public void LinhasErradasDeNfSaidaEReducaoZNaoEntramNemParamALeitura()
        {
            notasDeSaida();
            string cupom = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "nf_saida.txt"))[1];
            string caminho = Path.Combine(Path.GetTempPath(), "linhas_erradas.txt");

            // A coupon whose Z reduction is not registered.
            File.WriteAllLines(caminho, new[] { cupom.Substring(0, 16) + "000790" + cupom.Substring(22, 58) + "000999" });
            ArquivoImportacaoNfSaida nfSaida = new ArquivoImportacaoNfSaida();
            nfSaida.ler(caminho);
            Assert.Empty(nfSaida.getListaCorreta());
            Assert.Contains("Redução Z não cadastrada", nfSaida.getListaIncorretaImportacao().Single().mensagemErro);

            // One character past the short layout.
            using (Tela tela = new Tela())
            {
                // With position 0 and an empty value, linha returns the first line unchanged, so
                // one added space makes it one character too long. The layout message is shown on
                // screen, where Tela collects it.
                File.WriteAllLines(caminho, new[] { linha("nf_saida.txt", 0, "") + " " });
                new ArquivoImportacaoNfSaida().ler(caminho);
                Assert.Contains(tela.Mensagens, x => x.StartsWith("Arquivo em desacordo com o layout NF Saída"));
            }

            // A letter in the counter, a blank order number.
            File.WriteAllLines(caminho, new[] { linha("reducao_z.txt", 0, "00A124"), linha("reducao_z.txt", 6, "      ") });
            ArquivoImportacaoReducaoZ reducaoZ = new ArquivoImportacaoReducaoZ();
            reducaoZ.ler(caminho);
            Assert.Equal(2, reducaoZ.getListaIncorretaImportacao().Count);
        }
    }
}

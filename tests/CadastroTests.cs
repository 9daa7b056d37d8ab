/*
 * Runs the business layer's save, lookup and delete paths against the test database, one xUnit
 * fact per flow. Each fact builds its records, often through the Banco helper, calls a BLL and
 * reads the result back. Validation outcomes are read from the static RetornaInconsistencia fields
 * retorno, mensagem and nomeControl right after each Salvar, not from a return value. Facts also
 * depend on the static PeriodoSelecionado company and period, and they check stored rows with raw
 * SQL counts through Banco.Contagem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;

namespace Tests
{
    /// <summary>
    /// The jobs of the business layer, through its BLLs and DAOs on the test database.
    /// </summary>
    public class CadastroTests
    {
        /// <summary>
        /// xUnit creates a new instance for every fact, so Banco.Prepara runs before each one.
        /// Facts that select another company or period call it again in a finally block.
        /// </summary>
        public CadastroTests()
        {
            Banco.Prepara();
        }

        [Fact]
        public void EmpresaNovaGanhaOsDiversosEComecaBloqueada()
        {
            EmpresaBll empresaBll = new EmpresaBll();
            // The second argument of Assert.True is shown as the failure text, so a failed save
            // reports its own mensagem.
            empresaBll.Salvar(Banco.NovaEmpresa("12345678000195"));
            Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
            Empresa empresa = empresaBll.Get(new Empresa() { Cnpj = "12345678000195" }).Single();
            // A new company starts with StatusCnpj I. It also gets 27 rows in for_cli whose
            // razao_social starts with DIVERSOS, counted for its id.
            Assert.Equal(EnumStatusAtivoInativo.I, empresa.StatusCnpj);
            Assert.Equal(27, Banco.Contagem("select count(*) from for_cli where razao_social starting with 'DIVERSOS' and id_empresa = " + empresa.EmpresaId));

            // desbloqueiaCnpj turns StatusCnpj to A; GetById reads the company again to see the
            // change.
            empresaBll.desbloqueiaCnpj(empresa.EmpresaId);
            Assert.Equal(EnumStatusAtivoInativo.A, empresaBll.GetById(empresa.EmpresaId).StatusCnpj);

            // A second save with the same CNPJ is refused: retorno is false and mensagem is the
            // duplicate text.
            empresaBll.Salvar(Banco.NovaEmpresa("12345678000195"));
            Assert.False(RetornaInconsistencia.retorno);
            Assert.Equal("CNPJ já cadastrado !", RetornaInconsistencia.mensagem);
        }

        [Fact]
        public void ValidacaoRecusaCampoEmBrancoECnpjErrado()
        {
            // This CNPJ differs from the 11222333000181 used by the import files only in its last
            // digit, and Salvar refuses it as invalid.
            new EmpresaBll().Salvar(Banco.NovaEmpresa("11222333000182"));
            Assert.False(RetornaInconsistencia.retorno);
            Assert.Equal("CNPJ inválido !", RetornaInconsistencia.mensagem);

            Produto produto = Banco.Produto("VAL1");
            // A stored product is reused with ProdutoId 0 and an empty Descricao. The expected
            // message is the field label followed by Util.msnConsistenciaCampoBranco.
            produto.ProdutoId = 0;
            produto.Descricao = "";
            new ProdutoBll().Salvar(produto);
            Assert.False(RetornaInconsistencia.retorno);
            Assert.Equal("DESCRIÇÃO PRODUTO" + Util.msnConsistenciaCampoBranco, RetornaInconsistencia.mensagem);
        }

        [Fact]
        public void LoginAceitaASenhaCertaERecusaAErrada()
        {
            // A wrong password returns false and leaves getUsuarioLogado null. The right one logs
            // in the user whose UsuarioId is 1.
            Assert.False(UsuarioBll.logaUsuario("admin", "errada"));
            Assert.Null(UsuarioBll.getUsuarioLogado());
            Assert.True(UsuarioBll.logaUsuario("admin", "admin"));
            Assert.Equal(1, UsuarioBll.getUsuarioLogado().UsuarioId);
        }

        [Fact]
        public void UsuarioSalvoEEncontradoEExcluido()
        {
            UsuarioBll usuarioBll = new UsuarioBll();
            // The password is given twice, in Senha and SenhaComparacao, with the same value.
            usuarioBll.Salvar(new Usuario() { Nome = "OPERADOR", Login = "operador", Senha = "segredo", SenhaComparacao = "segredo", StatusUsuario = EnumStatusAtivoInativo.A });
            Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
            Assert.True(UsuarioBll.logaUsuario("operador", "segredo"));
            // The new user's id is taken from the logged-in user after logaUsuario succeeds.
            int id = UsuarioBll.getUsuarioLogado().UsuarioId;
            Assert.Equal("OPERADOR", usuarioBll.GetById(id).Nome);
            // Get matches part of the name: OPERA finds OPERADOR, and Single requires that nothing
            // else matches.
            Assert.Equal(id, usuarioBll.Get(new Usuario() { Nome = "OPERA" }).Single().UsuarioId);
            // A second user with the same Login is refused with the duplicate-login message.
            usuarioBll.Salvar(new Usuario() { Nome = "OUTRO", Login = "operador", Senha = "x", SenhaComparacao = "x", StatusUsuario = EnumStatusAtivoInativo.A });
            Assert.Equal("LOGIN já cadastrado !", RetornaInconsistencia.mensagem);
            // Admin is logged in again, so the deletion does not run as the user being deleted.
            UsuarioBll.logaUsuario("admin", "admin");
            usuarioBll.Excluir(id);
            Assert.Null(usuarioBll.GetById(id));
        }

        [Fact]
        public void ClienteFornecedorSalvoEncontradoEExcluidoAMao()
        {
            ForCliBll forCliBll = new ForCliBll();
            ForCli forCli = new ForCli() { Codigo = "F100", RazaoSocial = "FORNECEDOR CEM", Cnpj = "98765432000198", InscricaoEstadual = "123456785016", EmpresaId = PeriodoSelecionado.EmpresaId };
            // Endereco, Municipio, Uf and ContatoTelefonico are used without being created, so a
            // new ForCli must already hold these objects.
            forCli.Endereco.Municipio.Uf.Sigla = "SP";
            forCli.ContatoTelefonico.Telefone = "01133334444";
            forCliBll.Salvar(forCli);
            Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);

            // getObjeto finds the row by Codigo. On save, TipoInscricao becomes CNPJ and the
            // telephone's first three digits become Ddd, so 01133334444 gives 011.
            ForCli salvo = forCliBll.getObjeto("F100");
            Assert.Equal("FORNECEDOR CEM", salvo.RazaoSocial);
            Assert.Equal(EnumTipoInscricao.CNPJ, salvo.TipoInscricao);
            Assert.Equal("011", salvo.ContatoTelefonico.Ddd);

            // A change is checked as a new record is.
            salvo.InscricaoEstadual = "123";
            forCliBll.Salvar(salvo);
            Assert.False(RetornaInconsistencia.retorno);
            // nomeControl names the field that failed, here insc_estadual.
            Assert.Equal("insc_estadual", RetornaInconsistencia.nomeControl);

            // Deleting a record saved by hand leaves its log_cadastro row, found by
            // NumeroLogCadastro, with esta_cancelado 0 and motivo_exclusao manual.
            forCliBll.Excluir(salvo.ForCliId);
            Assert.Null(forCliBll.GetById(salvo.ForCliId));
            Assert.True(Banco.Contagem(string.Format("select count(*) from log_cadastro where nr_log = '{0}' and esta_cancelado = 0 and motivo_exclusao = 'manual'", salvo.NumeroLogCadastro)) > 0);
        }

        [Fact]
        public void ProdutoSalvoEExcluido()
        {
            ProdutoBll produtoBll = new ProdutoBll();
            Produto produto = Banco.Produto("P200");
            // Banco.Produto describes a product as PRODUTO plus its code and gives it an ICMS rate
            // of 18.
            Assert.Equal("PRODUTO P200", produto.Descricao);
            Assert.Equal(18m, produto.ValorAliquotaIcms);
            produtoBll.Excluir(produto.ProdutoId);
            Assert.Null(produtoBll.getObjeto("P200"));

            // A batch whose product is on an invoice item is kept.
            System.Threading.Thread.Sleep(1100);
            LogCadastroBll.geraLoteImportacao();
            Produto usado = Banco.Produto("P201");
            NotaEntrada nota = new NotaEntrada() { EmpresaId = PeriodoSelecionado.EmpresaId, Serie = 1, Numero = 201, DataEmissao = DateTime.Now.Date, ForCli = Banco.Diversos("SP"), NumeroLogCadastro = usado.NumeroLogCadastro };
            nota.Itens.Add(new NotaEntradaItem() { Produto = usado, Cfop = Banco.Cfop(1403, 1), QuantidadeProduto = 1, ValorBaseCalcSt = 1, ValorBaseOpPropria = 1 });
            // The note goes in through insertMassa, the same bulk insert the import facts use.
            new NfEntradaBll().insertMassa(new List<NotaEntrada>() { nota });
            // excluir for that batch, this month and this year returns false while an invoice item
            // uses the product, and P201 is still found.
            Assert.False(produtoBll.excluir(usado.NumeroLogCadastro, DateTime.Now.Month, DateTime.Now.Year));
            Assert.NotNull(produtoBll.getObjeto("P201"));
        }

        [Fact]
        public void CfopSalvoComSuaColunaEExcluido()
        {
            CfopBll cfopBll = new CfopBll();
            Cfop cfop = Banco.Cfop(1999, 7);
            // Banco.Cfop(1999, 7) comes back with its ColunaImpressao filled, checked by that
            // column's description text.
            Assert.Equal("Entradas Demais Hipótises", cfop.ColunaImpressao.DescricaoColuna);
            cfopBll.Excluir(cfop.CfopId);
            Assert.Null(cfopBll.GetById(cfop.CfopId));
        }

        [Fact]
        public void EcfEReducaoZSalvasEExcluidasAMao()
        {
            EquipamentoEcfBll ecfBll = new EquipamentoEcfBll();
            ecfBll.Salvar(new EquipamentoEcf() { EmpresaId = PeriodoSelecionado.EmpresaId, NumeroFabricacao = "FAB-Z", NumeroPdv = 7, Descricao = "CAIXA 7" });
            Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
            // Get(null) lists every ECF. Single on NumeroPdv 7 throws if any other ECF with PDV 7
            // exists when this runs.
            EquipamentoEcf ecf = ecfBll.Get(null).Single(x => x.NumeroPdv == 7);

            ReducaoZBll reducaoZBll = new ReducaoZBll();
            // The reduction points at the ECF that was read back, so it carries the stored
            // EquipamentoEcfId. The end total 250.5 must come back with its decimal part.
            ReducaoZ reducaoZ = new ReducaoZ() { DataEmissao = DateTime.Now.Date, NumeroOrdemInicio = 1, NumeroOrdemFim = 9, NumeroContadorReducaoZ = 55, ValorTotalizadorDiaInicio = 100, ValorTotalizadorDiaFim = 250.5m, EquipamentoECF = ecf };
            reducaoZBll.Salvar(reducaoZ);
            Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
            ReducaoZ salva = reducaoZBll.Get(null).Single(x => x.NumeroContadorReducaoZ == 55);
            Assert.Equal(250.5m, salva.ValorTotalizadorDiaFim);

            // Records are deleted in reverse order: first the reduction, then the ECF it refers
            // to.
            reducaoZBll.Excluir(salva.ReducaoZId);
            Assert.Null(reducaoZBll.GetById(salva.ReducaoZId));
            ecfBll.Excluir(ecf.EquipamentoEcfId);
            Assert.Null(ecfBll.GetById(ecf.EquipamentoEcfId));
        }

        [Fact]
        public void SaldoInicialSalvoEExcluido()
        {
            SaldoInicialBll saldoInicialBll = new SaldoInicialBll();
            // The balance belongs to the current import batch from getLoteImportacao and has a
            // fixed date.
            SaldoInicial saldo = new SaldoInicial() { EmpresaId = PeriodoSelecionado.EmpresaId, QuantidadeProduto = 10, ValorBaseIcms = 200, ValorBaseOpPropria = 150, DataSaldo = new DateTime(2020, 1, 31), NumeroLogCadastro = LogCadastroBll.getLoteImportacao() };
            saldo.Produto = Banco.Produto("S300");
            saldoInicialBll.Salvar(saldo);
            Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
            // The stored balance is found among all balances by the id of its product.
            SaldoInicial salvo = saldoInicialBll.Get(null).Single(x => x.Produto.ProdutoId == saldo.Produto.ProdutoId);
            Assert.Equal(10m, salvo.QuantidadeProduto);
            saldoInicialBll.Excluir(salvo.SaldoInicialId);
            Assert.Null(saldoInicialBll.GetById(salvo.SaldoInicialId));
        }

        [Fact]
        public void NotasDeEntradaEDeSaidaComItensSalvasEExcluidas()
        {
            Produto produto = Banco.Produto("N400");
            // The product is saved again with a DataInicialSt before use. The item read back later
            // must show this date, with DataInicialAliq as Banco.Produto set it.
            produto.DataInicialSt = new DateTime(2010, 1, 1);
            produto.ValorAliquotaIcms = 18.00m;
            new ProdutoBll().Salvar(produto);
            NotaEntrada entrada = new NotaEntrada() { EmpresaId = PeriodoSelecionado.EmpresaId, Serie = 1, Numero = 4001, DataEmissao = DateTime.Now.Date, ForCli = Banco.Diversos("SP") };
            entrada.Itens.Add(new NotaEntradaItem() { Produto = produto, Cfop = Banco.Cfop(1403, 1), QuantidadeProduto = 5, ValorBaseCalcSt = 120.5m, ValorBaseOpPropria = 100 });
            NfEntradaBll nfEntradaBll = new NfEntradaBll();
            nfEntradaBll.Salvar(entrada);
            Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
            // Get filters on the only field set, Numero. The item is then counted directly in
            // nf_entrada_itens.
            NotaEntrada entradaSalva = nfEntradaBll.Get(new NotaEntrada() { Numero = 4001 }).Single();
            Assert.Equal(1, Banco.Contagem("select count(*) from nf_entrada_itens where qtd_produto = 5 and id_nf_entrada = " + entradaSalva.NfEntradaId));

            // The outgoing note goes to the DIVERSOS RJ customer, with species NFe and CFOP 5405.
            NotaSaida saida = new NotaSaida() { EmpresaId = PeriodoSelecionado.EmpresaId, Serie = 1, NumeroNota = 5001, DataEmissao = DateTime.Now.Date, ForCli = Banco.Diversos("RJ"), Especie = EnumEspecie.NFe };
            saida.Itens.Add(new NotaSaidaItem() { Produto = produto, Cfop = Banco.Cfop(5405, 2), QuantidadeProduto = 2, ValorBaseCalculoSaida = 80 });
            NfSaidaBll nfSaidaBll = new NfSaidaBll();
            nfSaidaBll.Salvar(saida);
            NotaSaida saidaSalva = nfSaidaBll.Get(new NotaSaida() { NumeroNota = 5001 }).Single();
            Assert.Equal(1, Banco.Contagem("select count(*) from nf_saida_itens where qtd_produto = 2 and id_nf_saida = " + saidaSalva.NotaSaidaId));

            // The items read back keep the product's own dates and the customer, and a null filter
            // lists them all.
            NotaEntradaItem lido = new NfEntradaItensBll().getListObjeto(new NotaEntradaItem() { NotaEntrada = { NfEntradaId = entradaSalva.NfEntradaId } }).Single();
            Assert.Equal(new DateTime(2008, 4, 1), lido.Produto.DataInicialAliq);
            Assert.Equal(new DateTime(2010, 1, 1), lido.Produto.DataInicialSt);
            // ExisteNfEntradaItensPorIdProduto is true once the product is on a stored item.
            Assert.True(new NfEntradaItensBll().ExisteNfEntradaItensPorIdProduto(produto.ProdutoId));
            Assert.Contains(nfEntradaBll.Get(null), x => x.NfEntradaId == entradaSalva.NfEntradaId);
            NotaSaidaItem lidoSaida = new NfSaidaItensBll().getListObjeto(null).Single(x => x.NotaSaida.NotaSaidaId == saidaSalva.NotaSaidaId);
            Assert.Equal("DIVERSOS RJ", lidoSaida.NotaSaida.ForCli.RazaoSocial);
            Assert.Equal(Banco.Diversos("RJ").Cnpj, lidoSaida.NotaSaida.ForCli.Cnpj);

            // A change that can't be written gives its own error and keeps the items.
            entradaSalva.Itens.Add(new NotaEntradaItem() { Produto = produto, Cfop = Banco.Cfop(1403, 1), QuantidadeProduto = 1e16m, ValorBaseCalcSt = 1, ValorBaseOpPropria = 1 });
            // A quantity of 1e16 cannot be written, so Salvar throws and the message contains too
            // large. Assert.Throws<Exception> needs exactly Exception, not a subtype. The counts
            // after it show that the item already stored is still the only one.
            Assert.Contains("too large", Assert.Throws<Exception>(() => nfEntradaBll.Salvar(entradaSalva)).Message);
            saidaSalva.Itens.Add(new NotaSaidaItem() { Produto = produto, Cfop = Banco.Cfop(5405, 2), QuantidadeProduto = 1e16m, ValorBaseCalculoSaida = 1 });
            Assert.Contains("too large", Assert.Throws<Exception>(() => nfSaidaBll.Salvar(saidaSalva)).Message);
            Assert.Equal(1, Banco.Contagem("select count(*) from nf_entrada_itens where id_nf_entrada = " + entradaSalva.NfEntradaId));
            Assert.Equal(1, Banco.Contagem("select count(*) from nf_saida_itens where id_nf_saida = " + saidaSalva.NotaSaidaId));

            // Deleting each note takes its items with it: the item count for the incoming note's
            // id drops to 0.
            nfEntradaBll.Excluir(entradaSalva.NfEntradaId);
            nfSaidaBll.Excluir(saidaSalva.NotaSaidaId);
            Assert.Null(nfEntradaBll.GetById(entradaSalva.NfEntradaId));
            Assert.Null(nfSaidaBll.GetById(saidaSalva.NotaSaidaId));
            Assert.Equal(0, Banco.Contagem("select count(*) from nf_entrada_itens where id_nf_entrada = " + entradaSalva.NfEntradaId));
        }

        [Fact]
        public void DemoRecusaATrigesimaPrimeiraNotaDoAno()
        {
            // A separate, released company is used with the current month and year selected. The
            // finally block calls Banco.Prepara to restore the default selection for later facts.
            Empresa empresa = Banco.EmpresaLiberada("74185296000107");
            Banco.SelecionaPeriodo(empresa.EmpresaId, DateTime.Now.Month, DateTime.Now.Year);
            try
            {
                // getRegistroDemo returns Sim, so the limits checked below are in force.
                Assert.Equal(EnumSimNao.Sim, new RegistroBll().getRegistroDemo());
                Produto produto = Banco.Produto("D1");
                Cfop cfop = Banco.Cfop(1403, 1);
                List<NotaEntrada> notas = new List<NotaEntrada>();
                for (int i = 1; i <= 31; i++)
                {
                    NotaEntrada nota = new NotaEntrada() { EmpresaId = empresa.EmpresaId, Serie = 1, Numero = i, DataEmissao = DateTime.Now.Date, ForCli = Banco.Diversos("SP"), NumeroLogCadastro = "DEMO" };
                    nota.Itens.Add(new NotaEntradaItem() { Produto = produto, Cfop = cfop, QuantidadeProduto = 1, ValorBaseCalcSt = 1, ValorBaseOpPropria = 1 });
                    notas.Add(nota);
                }
                NfEntradaBll nfEntradaBll = new NfEntradaBll();
                // The first 30 notes go in through insertMassa, and Get with the year filter
                // counts 30 of them. The 31st, through Salvar, throws with Sistema DEMO in its
                // message, and saving a new product throws too.
                nfEntradaBll.insertMassa(notas.Take(30).ToList());
                Assert.Equal(30, nfEntradaBll.Get(new NotaEntrada() { filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Ano }).Count);

                Exception erro = Assert.Throws<Exception>(() => nfEntradaBll.Salvar(notas[30]));
                Assert.Contains("Sistema DEMO", erro.Message);
                Assert.Throws<Exception>(() => new ProdutoBll().Salvar(new Produto() { Codigo = "D2", Descricao = "D2", EmpresaId = empresa.EmpresaId }));
            }
            finally
            {
                Banco.Prepara();
            }
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ApSelbeMexCat17.view;
using QualeNiaPrimeComponentes.componentes;
using Xunit;
using ZalvoVio.bll;
using ZalvoVio.entity;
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
            Banco.Prepara();
        }

        [Fact]
        public void NfEntradaNovaComecaSemOsItensDaAnterior()
        {
            ForCli fornecedor = Banco.Diversos("SP");
            Cfop cfop = Banco.Cfop(1403, 1);
            Banco.Produto("MOV1");
            Banco.Produto("MOV2");
            using (Tela tela = new Tela())
            using (FrmNfEntrada nf = new FrmNfEntrada())
            {
                nf.Show();
                ComboBox fornecedores = Tela.Controle<ComboBox>(nf, "cmbFornecedor"), cfops = Tela.Controle<ComboBox>(nf, "cmbCfop");
                Tela.Espera(() => fornecedores.DataSource != null && cfops.DataSource != null);
                foreach (string[] nota in new[] { new[] { "91001", "MOV1", "MOV2" }, new[] { "91002", "MOV1" } })
                {
                    nf.incluirMestre();
                    Tela.Controle<TextBox>(nf, "txtNrNf").Text = nota[0];
                    fornecedores.SelectedValue = fornecedor.ForCliId;
                    foreach (string codigo in nota.Skip(1))
                    {
                        nf.incluirDetalhes();
                        Tela.Controle<TextBox>(nf, "txtCdProduto").Text = codigo;
                        typeof(FrmNfEntrada).GetMethod("localizaProduto", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nf, null);
                        cfops.SelectedValue = cfop.CfopId;
                        Tela.Controle<TextBox>(nf, "txtQtdProduto").Text = "2";
                        Tela.Controle<TextBox>(nf, "txtVlBaseCalcSt").Text = "20";
                        Tela.Controle<TextBox>(nf, "txtVlBaseOpProp").Text = "10";
                        nf.salvarDetalhes();
                    }
                    nf.salvarMestre();
                    Tela.Espera(() => false, 1);
                }
                Assert.True(tela.Mensagens.Count == 0 && tela.Erros.Count == 0, string.Join(" | ", tela.Mensagens.Concat(tela.Erros.Select(x => x.ToString()))));
            }
            string itens = "select count(*) from nf_entrada_itens i join nf_entrada n on n.id = i.id_nf_entrada where n.id_empresa = {0} and n.nr_nota = {1}";
            Assert.Equal(2, Banco.Contagem(string.Format(itens, PeriodoSelecionado.EmpresaId, 91001)));
            Assert.Equal(1, Banco.Contagem(string.Format(itens, PeriodoSelecionado.EmpresaId, 91002)));
        }

        [Fact]
        public void PrimeiroSaldoInicialEOSeguinteEntramPelaTela()
        {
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
                    Tela.Espera(() => false, 0);
                    foreach (string codigo in new[] { "SALDO1", "SALDO2" })
                    {
                        saldo.incluir();
                        Tela.Controle<TextBox>(saldo, "txtCdProduto").Text = codigo;
                        Tela.Controle<TextBox>(saldo, "txtQtdProduto").Focus();
                        Tela.Controle<TextBox>(saldo, "txtQtdProduto").Text = "3";
                        Tela.Controle<TextBox>(saldo, "txtVlBaseIcms").Text = "36";
                        Tela.Controle<TextBox>(saldo, "txtVlOpPropria").Text = "30";
                        saldo.salvar();
                        Tela.Espera(() => false, 1);
                    }
                    Assert.True(tela.Mensagens.Count == 0 && tela.Erros.Count == 0, string.Join(" | ", tela.Mensagens.Concat(tela.Erros.Select(x => x.ToString()))));
                }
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
            if (!ecfBll.Get(null).Any(x => x.NumeroPdv == 8))
                ecfBll.Salvar(new EquipamentoEcf() { EmpresaId = PeriodoSelecionado.EmpresaId, NumeroFabricacao = "MOVIMENTO8", NumeroPdv = 8, Descricao = "CAIXA 8" });
            using (Tela tela = new Tela())
            using (FrmReducaoZ reducao = new FrmReducaoZ())
            {
                reducao.Show();
                Tela.Espera(() => false, 0);
                DataGridView grade = Tela.Controle<DataGridView>(reducao, "dgvPesquisa");
                reducao.incluir();
                Tela.Controle<SpDate>(reducao, "cdtEmissao").Value = PeriodoSelecionado.PrimeiroDiaReferencia;
                Tela.Controle<TextBox>(reducao, "txtNrContRedZ").Text = "7001";
                Tela.Controle<TextBox>(reducao, "txtNrOrdemInicio").Text = "1";
                Tela.Controle<TextBox>(reducao, "txtNrOrdemFim").Text = "9";
                Tela.Controle<TextBox>(reducao, "txtVlTotalDiaInicio").Text = "100";
                Tela.Controle<TextBox>(reducao, "txtVlTotalDiaFim").Text = "150";
                Tela.Controle<ComboBox>(reducao, "cmbEqECF").SelectedValue = ecfBll.Get(null).First(x => x.NumeroPdv == 8).EquipamentoEcfId;
                reducao.salvar();
                Tela.Espera(() => false, 1);
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), x => x.Cells[7].Value.ToString() == "7001");

                reducao.pesquisar();
                Tela.Espera(() => false, 1);
                Assert.Equal(new ReducaoZBll().Get(null).Count(), grade.Rows.Count);
                Assert.True(tela.Mensagens.Count == 0 && tela.Erros.Count == 0, string.Join(" | ", tela.Mensagens.Concat(tela.Erros.Select(x => x.ToString()))));
            }
        }
    }
}

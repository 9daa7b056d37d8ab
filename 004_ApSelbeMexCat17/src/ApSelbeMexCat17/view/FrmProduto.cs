/*
 * Product registration screen on top of the generic register form, filling in its include, alter,
 * save, delete and search hooks. A search builds a filter Produto from the search tabs, runs
 * ProdutoBll.Get off the UI thread and fills the grid. Each grid selection reloads that product by
 * id into the static objSelecionado, which alterar, excluir and retornaObjSelecionado all read, so
 * a row must be selected before alter or delete. Leaving the code field looks the code up and, if
 * found, loads that product into the edit fields. Saving checks the four dates, builds a Produto
 * from the fields, and finishes only when RetornaInconsistencia reports no problem.
 */
using System;
using System.Windows.Forms;
using ApSelbeMexCat17.view.generico;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.model;
using System.Threading.Tasks;

namespace ApSelbeMexCat17.view
{
    public partial class FrmProduto : FrmGenericoCadastroPadrao
    {
        /// <summary>
        /// Static, so every instance and any caller of retornaObjSelecionado share it; it becomes
        /// null after a delete, when the grid has no current row, or when a code lookup finds
        /// nothing.
        /// </summary>
        public static Produto objSelecionado = new Produto();

        private readonly ProdutoBll produtoBll;
        public FrmProduto()
        {
            // Assigned before InitializeComponent, so the logic object already exists if a handler
            // wired there runs.
            produtoBll = new ProdutoBll();
            InitializeComponent();
        }
        public override void configuraComponentes()
        {
            base.configuraComponentes();
            lblTituloForm.Text = " Cadastro de Produto";
            preparaTabsPesquisa();
            preencheCmbVlAliquotaIcms();

            Util.configuracaoPadraoDataGridView(dgvPesquisa, DataGridViewAutoSizeColumnsMode.Fill);
            lblTodosRegistros.Text = Util.msnListaTodosRegistros;
        }

        private void preencheCmbVlAliquotaIcms()
        {
            cmbVlAliqIcms.DataSource = ProdutoBll.getListVlAliquotaIcms();
            // A list of its own, so a rate chosen in the edit combo is not the search's; no rate
            // filters the search until the user picks one.
            cmbVlAliqIcmsPesquisa.DataSource = ProdutoBll.getListVlAliquotaIcms().ToArray();
            cmbVlAliqIcmsPesquisa.SelectedItem = null;

        }

        /// <summary>
        /// txtId "0" is what salvar sends as ProdutoId for a record that does not exist yet.
        /// </summary>
        public override void incluir()
        {
            base.incluir();
            txtId.Text = "0";

            if (txtCdProduto.CanFocus)
                txtCdProduto.Focus();

            //Seta as datas finais para 31/12/2099
            cdtStFinal.Value = DateTime.Parse("31/12/2099"); 
            cdtAliqFinal.Value = DateTime.Parse("31/12/2099");
        }

        public override void alterar()
        {
            // Only a loaded product with a positive id can be edited; otherwise the user is told
            // nothing is selected.
            if (objSelecionado != null && objSelecionado.ProdutoId > 0)
            {
                base.alterar();
                preencheTela(objSelecionado);

                if (txtDsProduto.CanFocus)
                    txtDsProduto.Focus();
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override void salvar()
        {
            try
            {
                var produto = new Produto();

                // Runs before the field reads below because each date is read with .Value.Value,
                // which throws when a date is empty.
                if (validaDatas())
                {
                    produto.ProdutoId = txtId.Value;
                    produto.EmpresaId = PeriodoSelecionado.EmpresaId;
                    produto.Codigo = txtCdProduto.Text;
                    produto.Descricao = txtDsProduto.Text;
                    produto.UnidadeMedida = txtUnidMedida.Text;
                    // An empty NCM box is saved as 0, and an empty rate combo below is likewise
                    // saved as 0.
                    produto.Ncm = decimal.Parse(string.IsNullOrEmpty(txtNcm.Text) ? "0" : txtNcm.Text);
                    produto.DataInicialSt = cdtStInicial.Value.Value;
                    produto.DataFinalSt = cdtStFinal.Value.Value;
                    produto.DataInicialAliq = cdtAliqInicial.Value.Value;
                    produto.DataFinalAliq = cdtAliqFinal.Value.Value;
                    produto.ValorAliquotaIcms =
                        decimal.Parse(string.IsNullOrEmpty(cmbVlAliqIcms.Text) ? "0" : cmbVlAliqIcms.Text);

                    produtoBll.Salvar(produto);

                    // Salvar reports rule failures through RetornaInconsistencia rather than by
                    // throwing; the named control is focused and the message shown, and the form
                    // stays in edit mode.
                    if (RetornaInconsistencia.existeInconsistencia())
                    {
                        Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                        Util.msnAlerta(RetornaInconsistencia.mensagem);
                    }
                    else
                    {
                        base.salvar();
                        // The saved code is put in the search box only for this search; pesquisar
                        // reads the box before its first await, so clearing it right after does
                        // not change the filter.
                        txtCdProdutoPesquisa.Text = produto.Codigo;
                        pesquisar();
                        txtCdProdutoPesquisa.Text = string.Empty;
                    }
                }
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        public override void excluir()
        {
            if (objSelecionado != null && objSelecionado.ProdutoId > 0)
            {
                if (Util.msnConfirmacaoExclusaoRegistro(objSelecionado.Codigo, objSelecionado.Descricao))
                {
                    try
                    {
                        produtoBll.Excluir(objSelecionado.ProdutoId);

                        // Cleared before the re-search so the deleted product cannot be edited or
                        // deleted again.
                        objSelecionado = null;
                        base.excluir();
                        pesquisar();
                    }
                    catch (Exception erro)
                    {
                        Util.msnErro(erro.ToString());
                    }
                }
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
        }

        public override async void pesquisar()
        {
            base.pesquisar();
            Util.msnAguardando(this);
            var produto = new Produto();
            try
            {
                // An empty search field leaves that filter property unset on the Produto passed to
                // Get.
                if (txtCdProdutoPesquisa.Text != "")
                    produto.Codigo = txtCdProdutoPesquisa.Text;

                if (txtDsProdutoPesquisa.Text != "")
                    produto.Descricao = txtDsProdutoPesquisa.Text;

                if (cmbVlAliqIcmsPesquisa.Text != "")
                    produto.ValorAliquotaIcms = decimal.Parse(cmbVlAliqIcmsPesquisa.Text);


                // Only the Get call runs on a worker thread; the grid work after the await resumes
                // on the UI thread.
                var produtos = await Task.Run(() => produtoBll.Get(produto));

                dgvPesquisa.Rows.Clear();
                dgvPesquisa.AllowUserToAddRows = true;
                dgvPesquisa.ReadOnly = false;

                foreach (var prod in produtos)
                {
                    Application.DoEvents();

                    // Values follow the column order, so the hidden id lands in cell 0 where
                    // selecionaObjeto reads it; the rate is shown with three decimals, e.g. 18 as
                    // 18.000.
                    dgvPesquisa.Rows.Add(
                            prod.ProdutoId, prod.Codigo, prod.Descricao, prod.Ncm,
                            prod.ValorAliquotaIcms.ToString("N3")
                        );
                }

                dgvPesquisa.AllowUserToAddRows = false;
                // Counted after AllowUserToAddRows is turned off, so the blank new row is not
                // included.
                setQtdRegistros(dgvPesquisa.Rows.Count);
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
            finally
            {
                Util.destroiAguardando();
            }
        }

        public static Produto retornaObjSelecionado()
        {
            return objSelecionado;
        }

        private void selecionaObjeto()
        {
            try
            {
                if (dgvPesquisa.CurrentRow != null)
                {
                    // A row whose id cell is null leaves the previous selection in place.
                    if (dgvPesquisa.CurrentRow.Cells[0].Value != null)
                    {
                        // The product is fetched again by id rather than built from the grid
                        // cells, so fields not shown in the grid are loaded too.
                        objSelecionado = produtoBll.GetById(int.Parse(dgvPesquisa.CurrentRow.Cells[0].Value.ToString()));
                    }
                }
                else
                {
                    objSelecionado = null;
                }
            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        public void selecionaProduto()
        {
            // Cleared first so a lookup that finds nothing leaves no earlier product selected.
            objSelecionado = null;

            if (!string.IsNullOrEmpty(txtCdProduto.Text))
            {
                objSelecionado = produtoBll.getObjeto(txtCdProduto.Text);

                if (objSelecionado != null)
                {
                    Util.msnInformacao("O produto: " + txtCdProduto.Text + ", já esta cadastrado!");
                    // This also puts the found product's id into txtId, so a later save sends that
                    // id instead of 0.
                    preencheTela(objSelecionado);
                }
            }
        }

        private void preencheTela(Produto produto)
        {
            try
            {
                txtId.Value = produto.ProdutoId;
                txtCdProduto.Text = produto.Codigo;
                txtDsProduto.Text = produto.Descricao;
                txtUnidMedida.Text = produto.UnidadeMedida;
                txtNcm.Text = produto.Ncm.ToString();
                cdtStInicial.Value = produto.DataInicialSt;
                cdtStFinal.Value = produto.DataFinalSt;
                cdtAliqInicial.Value = produto.DataInicialAliq;
                cdtAliqFinal.Value = produto.DataFinalAliq;
                // The combo is matched on the rate formatted with two decimals, so 18 selects the
                // item equal to its N2 text in the current culture, not the three-decimal grid
                // text.
                cmbVlAliqIcms.SelectedItem = produto.ValorAliquotaIcms.ToString("N2");

            }
            catch (Exception erro)
            {
                Util.msnErro(erro.ToString());
            }
        }

        /// <summary>
        /// Collects every empty date into one alert; with only the ST final and rate initial dates
        /// empty it shows "Data St final, Data aliquota inicial, não pode ficar em branco!" and
        /// returns false.
        /// </summary>
        private bool validaDatas()
        {
            bool ret = true;
            string mens = string.Empty;

            if (!cdtStInicial.Value.HasValue)
            {
                mens = "Data St inicial, ";
            }
            if (!cdtStFinal.Value.HasValue)
            {
                mens += "Data St final, ";
            }
            if (!cdtAliqInicial.Value.HasValue)
            {
                mens += "Data aliquota inicial, ";
            }
            if (!cdtAliqFinal.Value.HasValue)
            {
                mens += "Data aliquota final, ";
            }

            if (!string.IsNullOrEmpty(mens))
            {
                mens += "não pode ficar em branco!";
                Util.msnAlerta(mens);
                ret = false;
            }

            return ret;
        }

        private void dgvPesquisa_SelectionChanged(object sender, EventArgs e)
        {
            selecionaObjeto();
        }

        private void dgvPesquisa_DoubleClick(object sender, EventArgs e)
        {
            // Edits the product that the selection change has just loaded into objSelecionado.
            alterar();
        }

        private void txtCdProduto_Leave(object sender, EventArgs e)
        {
            selecionaProduto();
        }
    }
}

/*
 * Drives a user registration screen on top of the generic registration form, and each override
 * calls the base behaviour first. Picking a grid row reloads that user through UsuarioBll.GetById
 * into the static objSelecionado. alterar and excluir then act on that object. salvar builds a
 * Usuario from the edit fields, and validation problems come back through RetornaInconsistencia
 * rather than as exceptions. After a save or delete, pesquisar refills the grid from
 * UsuarioBll.Get.
 */
using System;
using System.Windows.Forms;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;

namespace ApSelbeMexCat17.view
{
    public partial class FrmUsuario : ApSelbeMexCat17.view.generico.FrmGenericoCadastroPadrao
    {
        #region atributos

        /// <summary>
        /// Static, so the selection is shared by every instance of the form and is exposed through
        /// retornaObjSelecionado. It becomes null after a delete or when the grid has no current
        /// row.
        /// </summary>
        private static Usuario objSelecionado = new Usuario();

        #endregion

        #region construtores

        public FrmUsuario()
        {
            InitializeComponent();
        }

        #endregion
        #region metodos

        public override void configuraComponentes()
        {
            base.configuraComponentes();
            lblTituloForm.Text = " Cadastro de Usuário";

            preparaTabsPesquisa();
            Util.configuracaoPadraoDataGridView(dgvPesquisa, DataGridViewAutoSizeColumnsMode.Fill);

            lblTodosRegistros.Text = Util.msnListaTodosRegistros;
        }

        /// <summary>
        /// Metodo utilizado para iniciar a inserção de um novo registro de usuário
        /// </summary>
        public override void incluir()
        {
            base.incluir();
            // Resetting the id to 0 means salvar sends UsuarioId 0 for the entry being created.
            txtId.Text = "0";
            if (txtNmUsuario.CanFocus)
            {
                txtNmUsuario.Focus();                
            }
        }

        /// <summary>
        ///Metodo utilizado para iniciar a alteração de um registro existente de usuário
        /// </summary>
        public override void alterar()
        {
            // Only ids above 1 can be edited and id 1 is refused. A null selection or an id of 0
            // or less falls to the not-selected message.
            if (objSelecionado != null && objSelecionado.UsuarioId > 1)
            {
                base.alterar();
                // Fields are filled from the object cached at selection time and are not read
                // again from the data layer.
                preencheTela(objSelecionado);
                if (txtNmUsuario.CanFocus)
                {
                    txtNmUsuario.Focus();                    
                }
            }
            else if (objSelecionado != null && objSelecionado.UsuarioId == 1)
            {
                Util.msnInformacao("Esse usuário não pode ser alterado !");
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();                
            }            
        }

        public override void salvar()
        {
            UsuarioBll usuarioBll = new UsuarioBll();
            Usuario usuario = new Usuario();
            try
            {
                usuario.UsuarioId = txtId.Value;
                usuario.Nome = txtNmUsuario.Text;
                usuario.Login = txtLogin.Text;
                usuario.Senha = txtSenha.Text;
                usuario.SenhaComparacao = txtSenhaComparacao.Text;
                // Status is Ativo (A) only when that radio is checked; any other state saves I.
                usuario.StatusUsuario = (rdbAtivo.Checked == true ?
                                                EnumStatusAtivoInativo.A :
                                                EnumStatusAtivoInativo.I);

                // Salvar reports validation failures through RetornaInconsistencia, so that state
                // must be checked right after this call. Its control name is looked up inside
                // pnlCadastro to place the focus.
                usuarioBll.Salvar(usuario);

                if (RetornaInconsistencia.existeInconsistencia())
                {
                    Util.focusControl(pnlCadastro, RetornaInconsistencia.nomeControl);
                    Util.msnAlerta(RetornaInconsistencia.mensagem);
                }
                else
                {
                    base.salvar();

                    // The name filter is set to the saved name only for this refresh, so the grid
                    // shows the saved user, and it is cleared afterwards. A value left in
                    // txtIdPesquisa still narrows the search.
                    txtNmUsuarioPesquisa.Text = usuario.Nome;
                    pesquisar();
                    txtNmUsuarioPesquisa.Text = string.Empty;                    
                }                       

            }
            catch (Exception ex)
            {
                ZalvoVio.entity.Util.msnErro(ex.ToString());
            }            
        }

        public override void excluir()
        {
            if (objSelecionado != null && objSelecionado.UsuarioId > 1)
            {
                if (Util.msnConfirmacaoExclusaoRegistro(objSelecionado.UsuarioId.ToString(), objSelecionado.Nome) == true)
                {
                    try
                    {
                        UsuarioBll usuarioBll = new UsuarioBll();
                        usuarioBll.Excluir(objSelecionado.UsuarioId);
                        // The selection is cleared before the grid is refreshed, so the deleted
                        // user is no longer the selected one.
                        objSelecionado = null;

                        base.excluir();
                        pesquisar();

                    }
                    catch (Exception ex)
                    {
                        ZalvoVio.entity.Util.msnErro(ex.ToString());
                    }
                }      
            }
            else if(objSelecionado != null && objSelecionado.UsuarioId == 1)
            {
                Util.msnInformacao("Esse usuário não pode ser excluído!");
            }
            else
            {
                Util.msnInformacaoRegistroNaoSelecionado();
            }
            
        }

        public override void pesquisar()
        {
            base.pesquisar();
            Util.msnAguardando(this, "");
            UsuarioBll usuarioBll = new UsuarioBll();
            Usuario usuario = new Usuario();
            try
            {
                // Only non-empty search fields are copied into the filter object passed to Get.
                // With both empty the filter carries no id or name.
                if (txtIdPesquisa.Text != "")
                {
                    usuario.UsuarioId = txtIdPesquisa.Value;          
                }
                if (txtNmUsuarioPesquisa.Text != "")
                {
                    usuario.Nome = txtNmUsuarioPesquisa.Text;
                }
                                
                dgvPesquisa.Rows.Clear();
                foreach (Usuario varUsuario in usuarioBll.Get(usuario))
                {
                    // DoEvents keeps the window repainting while rows are added one at a time.
                    Application.DoEvents();
                    dgvPesquisa.AllowUserToAddRows = true;
                    dgvPesquisa.ReadOnly = false;
                    dgvPesquisa.Rows.Add(varUsuario.UsuarioId,
                                         varUsuario.Nome,
                                         (varUsuario.StatusUsuario == EnumStatusAtivoInativo.A ? "Ativo" : "Inativo"));
                }

                // Turning AllowUserToAddRows off removes the placeholder new row, so Rows.Count
                // counts only data rows. For example, three users give a count of 3, not 4.
                dgvPesquisa.AllowUserToAddRows = false;
                setQtdRegistros(dgvPesquisa.Rows.Count);                
            }
            catch (Exception ex)
            {
                ZalvoVio.entity.Util.msnErro(ex.ToString());
            }
            finally
            {
                // The waiting message is removed in finally, so it goes away even when the search
                // fails.
                Util.destroiAguardando();
            }
        }

        public static Usuario retornaObjSelecionado()
        {
            return objSelecionado;
        }

        private void selecionaObjeto()
        {            
            try
            {
                UsuarioBll usuarioBll = new UsuarioBll();
                if (dgvPesquisa.CurrentRow != null)
                {
                    if (dgvPesquisa.CurrentRow.Cells[0].Value != null)
                    {
                        // The first cell holds the user id, which is parsed and reloaded by
                        // GetById. A row whose first cell is null leaves the previous selection
                        // unchanged.
                        objSelecionado = usuarioBll.GetById(int.Parse(dgvPesquisa.CurrentRow.Cells[0].Value.ToString()));                     
                    }
                }
                else
                {
                    objSelecionado = null;
                }
            }
            catch (Exception ex)
            {
                ZalvoVio.entity.Util.msnErro(ex.ToString());
            }
        }

        private void preencheTela(Usuario usuario)
        {
            try
            {
                txtId.Value = usuario.UsuarioId;
                txtNmUsuario.Text = usuario.Nome.ToString();
                txtLogin.Text = usuario.Login;
                txtSenha.Text = usuario.Senha;
                // The confirmation field gets the same stored password, so the two fields match if
                // the user saves without retyping it.
                txtSenhaComparacao.Text = usuario.Senha;

                rdbAtivo.Checked = (usuario.StatusUsuario == EnumStatusAtivoInativo.A ? true : false);
                
            }
            catch (Exception ex)
            {
                ZalvoVio.entity.Util.msnErro(ex.ToString());
            }
        }

        #endregion

        #region eventos

        private void dgvPesquisa_SelectionChanged(object sender, EventArgs e)
        {
            selecionaObjeto();
        }

        private void dgvPesquisa_DoubleClick(object sender, EventArgs e)
        {
            // Double-click edits the row that SelectionChanged has already loaded into
            // objSelecionado.
            alterar();
        }

        #endregion
   }
}

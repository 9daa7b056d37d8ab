/*
 * Static helpers for a Windows Forms client. Dialog wrappers show fixed or caller-supplied texts
 * and return a yes/no answer or typed input, and one shared wait window is opened by msnAguardando
 * and closed by destroiAguardando. Form helpers reuse open forms and clear or focus controls by
 * walking the control tree recursively. A Rijndael pair round-trips text through Base64 using the
 * class's key and bIV, file helpers report failures in an error dialog instead of throwing, and
 * formatting helpers depend on the current culture. Services are driven through ServiceController
 * with errors swallowed. Shared state is limited to the wait-form field, the caminhoAplicacao
 * property and the bIV array; ultimoDiaMes backs eUltimoDiaData, retiraCaracterEspecial backs the
 * value-stripping helpers, and verificaStatusProcessoServico backs the two process checks.
 */
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.view;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace ZalvoVio.entity
{
    /// <summary>
    /// Every member is static, so callers use the class directly and never create an instance.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Imports the wininet function that estaConectadoWeb calls; the out parameter receives
        /// connection flags, and the second argument is passed as 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        /// <summary>
        /// Base64 text that criptografar and descriptografar both decode into the Rijndael key.
        /// Both methods set KeySize to 256, so the decoded key must be 32 bytes, and changing this
        /// value makes any text encrypted earlier impossible to decrypt.
        /// </summary>
        private const string cryptoKey = "HPnHLHMcei1qxmyr952GwKIS+MgAo44tVMB66IDk6Gk=";
        /// <summary>
        /// Shows a Yes/No question dialog and returns true only when the user picks Yes.
        /// </summary>
        public static bool msnConfirmacao(string mensagem)
        {
            DialogResult dialogResult = MessageBox.Show(mensagem,
                                                        "C O N F I R M A Ç Ã O",
                                                         MessageBoxButtons.YesNo,
                                                         MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
                return true;
            else
                return false;
        }

        public static void msnErro(string mensagem)
        {
            // Only the exact empty string is replaced; a null message reaches MessageBox.Show
            // unchanged.
            if (mensagem == "")
                mensagem = "texto padrão";

            MessageBox.Show(mensagem, "E R R O",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }
        public static void msnAlerta(string mensagem)
        {
            MessageBox.Show(mensagem, "A T E N Ç Ã O",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Exclamation);
        }

        public static void msnInformacao(string mensagem)
        {
            MessageBox.Show(mensagem, "I N F O R M A Ç Ã O",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
        }

        /// <summary>
        /// Holds the one wait window shared by msnAguardando and destroiAguardando; only the most
        /// recent window is tracked.
        /// </summary>
        static FrmAguardando frmAguardando = null;
        /// <summary>
        /// Opens the wait window non-modally, owned by the calling form. A second call before
        /// destroiAguardando replaces the stored reference, so the earlier window can no longer be
        /// closed through this class; pair each call with destroiAguardando.
        /// </summary>
        public static void msnAguardando(Form formularioChamador, string mensagem = "")
        {
            frmAguardando = new FrmAguardando(mensagem);
            frmAguardando.Show(formularioChamador);
            // Refresh forces an immediate paint, so the message appears even if the caller then
            // keeps the UI thread busy with long work.
            frmAguardando.Refresh();
        }

        /// <summary>
        /// Does nothing when no wait window was ever opened. The field is not cleared afterwards,
        /// so it still points at the closed form.
        /// </summary>
        public static void destroiAguardando()
        {
            if (frmAguardando != null)
            {
                frmAguardando.Visible = false;
                frmAguardando.Close();
            }
        }
        
        /// <summary>
        /// Shows the input form modally and reads its value only after the dialog closes; the text
        /// returned is whatever FrmInputMessageBox.getInputBox gives back.
        /// </summary>
        public static string inputMessageBox(string message, string titulo , int minimoDigitado = 0, string descricaoPrimeiroBotao = "")
        {
            var frm = new FrmInputMessageBox(message, titulo, minimoDigitado, descricaoPrimeiroBotao);

            frm.ShowDialog();
            return frm.getInputBox();


        }
        public static void msnAtencaoForaDoPeriodoRegistro()
        {
            MessageBox.Show("O período informado esta fora do periodo de Registro.\nÉ necessário atualizar o registro da aplicação para liberar outros períodos.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void msnInformacaoCnpjBloqueado()
        {
            // Builds the contact text from two properties of EmpresaRevendaBll.getObj(), which is
            // called once for each property.
            MessageBox.Show("Essa empresa ainda não foi liberada, por favor entre em contato com " + EmpresaRevendaBll.getObj().razaoSocial + " " + EmpresaRevendaBll.getObj().telefone2 , "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void msnInformacaoSalvoRegistro()
        {
            MessageBox.Show("Registro salvo com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void msnInformacaoExclusaoRegistro()
        {
            MessageBox.Show("Registro excluído com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void msnInformacaoCancelamentoRegistro()
        {
            MessageBox.Show("Registro cancelado com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void msnInformacaoRegistroNaoSelecionado()
        {
            MessageBox.Show("Selecione um registro!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void msnUsuarioSemPermissaoTela()
        {
            MessageBox.Show("Usuário não tem permissões nesta tela!", "A T E N Ç Ã O", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static bool msnConfirmacaoExclusaoRegistro(string codigo, string descricao)
        {
            DialogResult dialogResult = MessageBox.Show("Confirma exclusão\n\n" + codigo + " - " + descricao,
                                    "A T E N Ç Ã O",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
                return true;
            else
                return false;
        }

        public static bool msnConfirmacaoCancelamentoRegistro(string codigo, string descricao)
        {
            DialogResult dialogResult = MessageBox.Show("Confirma cancelamento\n\n" + codigo + " - " + descricao,
                                    "A T E N Ç Ã O",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reusable message texts. The exception ones end in a colon and a space, so further text
        /// can be appended to them.
        /// </summary>
        public static string msnListaTodosRegistros
        {
            get { return "Serão listados todos os registros !"; }
        }

        public static string msnExceptionInsert
        {
            get { return "Erro ao tentar incluir: "; }
        }

        public static string msnExceptionUpdate
        {
            get { return "Erro ao tentar alterar: "; }
        }

        public static string msnExceptionDelete
        {
            get { return "Erro ao excluir incluir: "; }
        }

        public static string msnExceptionSelectObjeto
        {
            get { return "Erro ao tentar selecionar: "; }
        }

        public static string msnExceptionSelectObjetos
        {
            get { return "Erro ao tentar selecionar uma lista: "; }
        }

        public static string msnExceptionDeleteInativo
        {
            get { return "Esse registro não pode ser excluído, está relacionado com outras tabelas, então ficará apenas inativo!"; }
        }

        public static string msnExceptionInativo
        {
            get { return "Erro ao tentar inativar: "; }
        }

        public static string msnExceptionSelectValorGenerator
        {
            get { return "Erro ao tentar selecionar valor do generator: "; }
        }

        /// <summary>
        /// Begins with a comma so that it reads as a suffix after the text placed before it.
        /// </summary>
        public static string msnConsistenciaCampoBranco
        {
            get { return ", campo obrigatório!"; }
        }

        public static string msnConsistenciaCampoSize
        {
            get { return ", campo obrigatório!"; }
        }

        /// <summary>
        /// Verifica se o FORMULÁRIO JÁ ESTÁ ABERTO, NÃO CARREGA DE NOVO
        /// </summary>
        /// <param name="frmType">TIPO do formulário</param>
        /// <param name="frm">Formulário PAI</param>
        public static void OpenForm(Type frmType, Form frm)
        {
            // Records whether a form of the requested type was found, so that a new one is created
            // only when none was.
            bool jaAberto = false;
            foreach (Form form in Application.OpenForms)
            {
                // Matches the exact runtime type only; an open form of a derived type does not
                // count as already open.
                if (form.GetType().Equals(frmType))
                {
                    // The existing form is re-parented to the given MDI parent and restored to
                    // Normal, which brings it back from a minimized or maximized state before it
                    // is shown.
                    form.MdiParent = frm;
                    form.WindowState = FormWindowState.Normal;
                    form.Show();
                    jaAberto = true;
                    // Stops at the first match, so only one existing instance is ever reused.
                    break;
                }
            }
            if (!jaAberto)
            {
                // Requires frmType to derive from Form and to have a public parameterless
                // constructor; otherwise Activator or the cast throws and no form opens.
                Form f = (Form)Activator.CreateInstance(frmType);
                f.MdiParent = frm;
                f.Show();
            }
        }
                

        /// <summary>
        /// Shows the given form modally, blocking until it closes.
        /// </summary>
        public static void OpenFormRetorno(Form frm)
        {
            frm.ShowDialog();
        }
        /// <summary>
        /// limpa textbox, masktextbox, combobox, checkbox, listbox, checkedlistbox
        /// </summary>
        /// <param name="controlePai"> form pai dos controles</param>
        public static void limpaTela(Control controlePai)
        {

            
            // Walks the direct children of the given control and recurses into containers, so
            // nested panels and group boxes are cleared too.
            foreach (Control item in controlePai.Controls)
                        {
                                // Any control that has children is only recursed into; its own
                                // value is never cleared, because the type checks below are
                                // skipped for it.
                                if (item.HasChildren)
                                    limpaTela(item);
                                else if (item is TextBox)
                                    ((TextBox)item).Clear();
                                else if (item is MaskedTextBox)
                                    ((MaskedTextBox)item).Text = string.Empty;
                                else if (item is ComboBox)
                                    {
                                        ((ComboBox)item).SelectedItem = null;
                                        ((ComboBox)item).Text = string.Empty;
                                    }
                                else if (item is CheckBox)
                                            ((CheckBox)item).Checked = false;
                                else if (item is ListBox)
                                            ((ListBox)item).Text = string.Empty;
                                else if (item is CheckedListBox)
                                            ((CheckedListBox)item).Items.Clear();
                                else if (item is PictureBox)
                                {
                                    ((PictureBox)item).ImageLocation = string.Empty;
                                }
                        }    
        }

        /// <summary>
        /// colocar cursor no controle informado com o parametro accessibleName do controle filho
        /// </summary>
        /// <param name="controlePai">Form Pai</param>
        /// <param name="accessibleName">parametro accessibleName do controle filho</param>
        public static void focusControl(Control controlePai, string accessibleName)
        {
            // Uses the same recursion as limpaTela. The loop does not stop after a match, so if
            // several focusable controls share the AccessibleName, each receives Focus in turn and
            // the last one visited keeps it.
            foreach (Control item in controlePai.Controls)
            {
                // A container is searched but never focused itself, even if its own AccessibleName
                // matches.
                if (item.HasChildren)
                    focusControl(item,accessibleName);
                else if (item is TextBox)
                {
                    // Focus is attempted only when the name matches and CanFocus is true, so
                    // hidden or disabled controls are skipped silently.
                    if (((TextBox)item).AccessibleName == accessibleName)
                        if (((TextBox)item).CanFocus)
                             ((TextBox)item).Focus();
                }
                else if (item is MaskedTextBox)
                {
                    if (((MaskedTextBox)item).AccessibleName == accessibleName)
                        if (((MaskedTextBox)item).CanFocus)
                             ((MaskedTextBox)item).Focus();
                }
                else if (item is ComboBox)
                {
                    if (((ComboBox)item).AccessibleName == accessibleName)
                        if (((ComboBox)item).CanFocus)
                             ((ComboBox)item).Focus();
                }
                else if (item is CheckBox)
                {
                    if (((CheckBox)item).AccessibleName == accessibleName)
                        if (((CheckBox)item).CanFocus)
                            ((CheckBox)item).Focus();
                }
                else if (item is ListBox)
                {
                    if (((ListBox)item).AccessibleName == accessibleName)
                        if (((ListBox)item).CanFocus)
                             ((ListBox)item).Focus();
                }
                else if (item is CheckedListBox)
                {
                    if (((CheckedListBox)item).AccessibleName == accessibleName)
                        if (((CheckedListBox)item).CanFocus)
                              ((CheckedListBox)item).Focus();
                }
                else if (item is PictureBox)
                {
                    if (((PictureBox)item).AccessibleName == accessibleName)
                        if (((PictureBox)item).CanFocus)
                              ((PictureBox)item).Focus();
                }
            }
        }

        /// <summary>
        /// Sixteen-byte initialization vector used by both criptografar and descriptografar. Its
        /// length matches the 128-bit block size of RijndaelManaged, and both methods must see the
        /// same bytes for text to round-trip.
        /// </summary>
        public static byte[] bIV = { 0x5f, 0x57, 0x59, 0x11, 0xbf, 0xb9, 0x9b, 0x19, 0xe9, 0x25, 0x86, 0xcd, 0x81, 0xbb, 0xad, 0x3c };
        /// <summary>
        /// Hashes the text's bytes in the system default code page with MD5. The 16 hash bytes are
        /// then mapped back to characters through the same code page, so the result is a short
        /// string of arbitrary characters, not a hex digest.
        /// </summary>
        public static string criptografaMD5Hash(string texto)
        {
            // Create a new instance of the MD5CryptoServiceProvider object.
            System.Security.Cryptography.MD5CryptoServiceProvider provedorMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] textoBytes = System.Text.Encoding.Default.GetBytes(texto);
            byte[] textoCriptografado = provedorMD5.ComputeHash(textoBytes);
            return System.Text.Encoding.Default.GetString(textoCriptografado);
        }

        // Encrypt a string. Return a encrypted cipher Text.
        public static string criptografar(string text)
        {
            // Any failure inside, such as a key of the wrong length, is rethrown as an
            // ApplicationException with the original as inner exception.
            try
            {

                // Null or empty input skips encryption entirely and returns null.
                if (!string.IsNullOrEmpty(text))
                {
                    // declara objeto para chave;
                    byte[] key = Convert.FromBase64String(cryptoKey);

                    // declara objeto para vetor IV
                    byte[] IV = bIV;

                    // cria objeto para ser encriptado 
                    byte[] toEncrypt = new UTF8Encoding().GetBytes(text);

                    // cria nova instancia Rijndael
                    System.Security.Cryptography.Rijndael rijndael = new System.Security.Cryptography.RijndaelManaged();

                    // configura tamanho da chave
                    rijndael.KeySize = 256;
                    // declara classe para armazenar
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();

                    // declara classe para leitura
                    System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, rijndael.CreateEncryptor(key, IV), System.Security.Cryptography.CryptoStreamMode.Write);

                    // escreve no memory stream
                    cryptoStream.Write(toEncrypt, 0, toEncrypt.Length);

                    // faz clear no buffer do CryptoStream
                    cryptoStream.FlushFinalBlock();

                    // cria nova variavel para retorno
                    return Convert.ToBase64String(memoryStream.ToArray());
                }

                // Reached only for null or empty input.
                return null;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Erro ao criptografar", ex);
            }
        }

        // Decrypt a encrypted cipher Text and return the plain Text.
        public static string descriptografar(string text)
        {
            // Invalid Base64, a wrong key or IV, or bad padding all surface as an
            // ApplicationException wrapping the original error.
            try
            {

                // Input must be Base64 produced by criptografar with the same key and bIV.
                // RijndaelManaged uses CBC mode with PKCS7 padding by default on both sides; for
                // example, five ASCII characters encrypt to one 16-byte block, which is 24 Base64
                // characters.
                if (!string.IsNullOrEmpty(text))
                {
                    // declara objeto para chave;
                    byte[] key = Convert.FromBase64String(cryptoKey);

                    // declara objeto para vetor IV
                    byte[] IV = bIV;

                    // cria objeto para ser desencriptado
                    byte[] toEncryptArray = Convert.FromBase64String(text);

                    // cria nova instancia Rijndael
                    System.Security.Cryptography.Rijndael rijndael = new System.Security.Cryptography.RijndaelManaged();

                    // configura tamanho da chave
                    rijndael.KeySize = 256;

                    // declara classe para armazenar
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();

                    // decraa classe para leitura
                    System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, rijndael.CreateDecryptor(key, IV), System.Security.Cryptography.CryptoStreamMode.Write);

                    // escreve no memory stream
                    cryptoStream.Write(toEncryptArray, 0, toEncryptArray.Length);

                    // faz clear no buffer do CryptoStream
                    cryptoStream.FlushFinalBlock();

                    // cria nova variavel para retorno
                    return new UTF8Encoding().GetString(memoryStream.ToArray());
                }

                // Reached only for null or empty input.
                return null;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Erro ao descriptografar", ex);
            }
        }

        /// <summary>
        /// Returns the fixed value 1 and reads no state.
        /// </summary>
        public static int getEmpresaSelecionada()
        {
            int idEmpresa = 1;
            return idEmpresa;
        }

        /// <summary>
        /// pathDestino is a folder; the file keeps its name there. A missing source returns
        /// silently, and if a file of that name already exists at the destination, nothing is moved
        /// and no message is shown.
        /// </summary>
        public static void moverArquivo(string path, string pathDestino)
        {
            if (!File.Exists(path))
            { return; }
            FileInfo fi = new FileInfo(path);
            try
            {

                if (!File.Exists(System.IO.Path.Combine(pathDestino, fi.Name)))
                    fi.MoveTo(System.IO.Path.Combine(pathDestino, fi.Name));
            }
            catch (Exception ex2)
            {

                // Errors are shown to the user instead of being thrown, so the caller cannot tell
                // whether the move happened.
                msnErro(ex2.ToString());
            }
        }
        /// <summary>
        /// Unlike moverArquivo, pathDestino here is the full target file path, and an existing
        /// target is overwritten.
        /// </summary>
        public static void copiarArquivo(string path, string pathDestino)
        {
            if (!File.Exists(path))
            { return; }
            FileInfo fi = new FileInfo(path);
            try
            {
                fi.CopyTo(pathDestino, true);
            }
            catch (Exception ex2)
            {

                msnErro(ex2.ToString());
            }
        }
        /// <summary>
        /// Silently does nothing when the file is missing; a deletion error is shown in a dialog,
        /// not thrown.
        /// </summary>
        public static void deletarArquivo(string fileName)
        {

            if (!File.Exists(fileName))
            { return; }
            FileInfo fi = new FileInfo(fileName);
            try
            {
                fi.Delete();
            }
            catch (Exception ex2)
            {

                msnErro(ex2.ToString());
            }
        }
        /// <summary>
        /// Renames by copying to the new name in the same directory, overwriting any file already
        /// there, then deleting the original. If the copy fails, the original is left in place and
        /// an error dialog is shown.
        /// </summary>
        public static void renomearArquiovo(string path, string novoNome)
        {
            if (!File.Exists(path))
            { return; }
            FileInfo fi = new FileInfo(path);
            try
            {

                fi.CopyTo(System.IO.Path.Combine(fi.DirectoryName, novoNome), true);
                fi.Delete();
            }
            catch (Exception ex2)
            {

                msnErro(ex2.ToString());
            }
        }

        /// <summary>
        /// Returns null, not an empty list, both when the folder is missing and when nothing
        /// matches, so callers must check for null. Only the top-level folder is searched. A blank
        /// filtro lists every file, and a null filtro throws on Trim.
        /// </summary>
        public static List<System.IO.FileInfo> buscarArquivos(string path, string filtro)
        {
            if (!Directory.Exists(path))
            {
                return null;
            }
            string[] files;
            if (filtro.Trim() == "")
            {
                files = Directory.GetFiles(path);
            }
            else
            {
                files = Directory.GetFiles(path, filtro);
            }

            if (files.Count() == 0)
                return null;
            List<System.IO.FileInfo> listFiles = new List<FileInfo>();
            for (int i = 0; i < files.Count(); i++)
            {
                listFiles.Add(new System.IO.FileInfo(files[i]));
            }
            return listFiles;
        }

        /// <summary>
        /// Altera o aspecto do DataGridView padrão DefaultGrid
        /// </summary>
        /// <param name="dataGridView">DataGridView</param>
        /// <param name="dataGridViewAutoSizeColumnsMode">Indica qual modo de ajuste automático é selecionado quando a largura ou altura de uma coluna do controle é alterada</param>
        public static void configuracaoPadraoDataGridView(DataGridView dataGridView, DataGridViewAutoSizeColumnsMode dataGridViewAutoSizeColumnsMode)
        {


            // Three separate styles: the first is for alternating rows, the second for the column
            // headers and the third for ordinary cells.
            DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();

            //Impede o acréscimo de novas linhas pelo usuário
            dataGridView.AllowUserToAddRows = false;

            // Every second row gets a Gainsboro background, which shows as stripes against the
            // default white rows.
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;

            dataGridView.AutoSizeColumnsMode = dataGridViewAutoSizeColumnsMode;
            dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            // The header height stays fixed at 25 pixels because resizing is disabled on the next
            // line.
            dataGridView.ColumnHeadersHeight = 25;
            dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // The cells' font and colours are the grid's defaults: Mono does not fill a style's
            // missing values in, and paints the text of the rows and of the selection in no colour.
            dataGridViewCellStyle3.Font = dataGridView.Font;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            // Turning off header visual styles lets the colours and font in the header style take
            // effect instead of the system theme.
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.RowHeadersVisible = false;
            // Clicking any cell selects the whole row, and with row headers hidden there is no
            // selector column on the left.
            dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// Configura aspecto padrão para combobox de filtro
        /// </summary>
        /// <param name="comboBox">ComboBox</param>
        public static void configuraPadraoComboBoxFiltrar(ComboBox comboBox)
        {
            // Typing in the box suggests matching entries from its own Items list, and the
            // DropDown style keeps the text editable.
            comboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBox.DropDownStyle = ComboBoxStyle.DropDown;
        }



        /// <summary>
        /// Meant for a KeyPress handler: every character that is not a digit or (char)8 is marked
        /// Handled, so the control discards it.
        /// </summary>
        public static void apenasNumeros(KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        public static void apenasDecimal(KeyPressEventArgs e)
        {
            // The control characters 3, 8, 22 and 24 and the comma return early, so they pass
            // through; anything else must be a digit. A dot is blocked, so the comma is the only
            // separator a user can type.
            if (e.KeyChar == 3 || e.KeyChar == 8 || e.KeyChar == 22 || e.KeyChar == 24 || e.KeyChar == ',')
                return;

            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Parses with the current culture; null or unparsable text is caught and returns false.
        /// </summary>
        public static bool isDate(string data)
        {
            try
            {
                DateTime mDataConvertida = DateTime.Parse(data);
                // The comparison is made on the input text, not the parsed value, so only that
                // exact spelling is rejected; other spellings of the same minimum date still
                // return true.
                if (data == "01/01/0001 00:00:00")
                    return false;
                return true;
            }
            catch
            {
                return false;

            }

        }

        /// <summary>
        /// Parses with the current culture's separators; null or unparsable text makes
        /// decimal.Parse throw, which is caught and returns false.
        /// </summary>
        public static bool isNumber(string numero)
        {
            try
            {
                decimal Conv = decimal.Parse(numero);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Compares the full DateTime, time included. ultimoDiaMes returns midnight, so the last
        /// day of a month carrying any other time of day returns false.
        /// </summary>
        public static bool eUltimoDiaData(DateTime data)
        {
            if (data == Util.ultimoDiaMes(data.Month, data.Year))
                return true;
            return false;

        }

        public static int exForinkey
        {
            get
            {
                return 335544466;
            }
        }

        public static int exUniquekey
        {
            get
            {
                return 335544665;
            }
        }

        /// <summary>
        /// Drops every dot and comma and turns each minus sign into a zero; for example,
        /// "-1.234,56" becomes "0123456". Null or empty input returns "".
        /// </summary>
        public static string retiraPontoEvirgulaValor(string valor)
        {
            string txt = "";
            if (!string.IsNullOrEmpty(valor))
            {
                txt = valor.Replace(".", "");
                txt = txt.Replace(",", "");
                txt = txt.Replace("-", "0");
            }
            return txt;
        }


        /// <summary>
        /// A null nome throws; every space becomes an underscore.
        /// </summary>
        public static string TrocarEspacoEmBrancoPorUnderscore(string nome)
        {
            return nome.Replace(" ", "_");
        }


        /// <summary>
        /// decimal.ToString() uses the current culture; with a comma as the decimal separator,
        /// 1234.5m prints "1234,5" and is returned as "1234.5".
        /// </summary>
        public static string TrocaVirgulaPorPonto(decimal numero)
        {
            return numero.ToString().Replace(".", "").Replace(",", ".");

        }

        /// <summary>
        /// Removes slashes, dots, commas, hyphens, percent signs and parentheses, replaces the
        /// listed symbols with a space and replaces the euro sign with C. For example,
        /// "12.345.678/0001-90" becomes "12345678000190". Null or empty input returns "".
        /// </summary>
        public static string retiraCaracterEspecial(string txt)
        {
            string resultado = "";
            if (!string.IsNullOrEmpty(txt))
            {
                resultado = txt.Replace("/", "");
                resultado = resultado.Replace(".", "");
                resultado = resultado.Replace(",", "");
                resultado = resultado.Replace("-", "");
                resultado = resultado.Replace("%", "");
                resultado = resultado.Replace("(", "");
                resultado = resultado.Replace(")", "");
                resultado = resultado.Replace("´", " ");
                resultado = resultado.Replace("'", " ");
                resultado = resultado.Replace("º", " ");
                resultado = resultado.Replace("ª", " ");
                resultado = resultado.Replace("¨", " ");
                resultado = resultado.Replace("°", " ");
                resultado = resultado.Replace("²", " ");
                resultado = resultado.Replace("´", " ");
                resultado = resultado.Replace("€", "C");
                resultado = resultado.Replace("§", " ");
                resultado = resultado.Replace("¦", " ");
                resultado = resultado.Replace("µ", " ");
                resultado = resultado.Replace("¥", " ");
            }
            return resultado;
        }

        /// <summary>
        /// Unlike retiraCaracterEspecial, these characters are removed rather than turned into
        /// spaces, and a null txt throws.
        /// </summary>
        public static string retiraCaracterEspecial2(string txt)                    
        {
            return txt.Replace("(", "").Replace(")", "").Replace("'", "").Replace("º", "").Replace("ª", "").Replace("°", "");
        }

        /// <summary>
        /// Null or empty input returns "". Otherwise the text is encoded with the iso-8859-8 code
        /// page and the resulting bytes are read back as UTF-8.
        /// </summary>
        public static String RemoverAcentos(String input)
        {
            if (string.IsNullOrEmpty(input))
                return("");

            byte[] tempBytes;
            tempBytes = Encoding.GetEncoding("iso-8859-8").GetBytes(input);

            return (Encoding.UTF8.GetString(tempBytes));
        }

        //--retorna o valor truncado SEM ponto e virgulaa e 
        public static string retornaValorSemPontoeVirgula(decimal valor)
        {
            // Truncates rather than rounds to two decimals: 1234.567 becomes 1234.56. The "N"
            // format then adds the culture's group and decimal separators, and
            // retiraCaracterEspecial removes them, giving "123456" under a comma-decimal culture.
            // A minus sign is stripped too, so the sign is lost.
            valor = Math.Truncate(valor * 100) / 100;
            return retiraCaracterEspecial(valor.ToString("N"));
        }
        //--retorna o valor truncado SEM ponto e virgulaa e 3 casa deciamais
        public static string retornaValorSemPontoeVirgula3(decimal valor)
        {
            // Same as the two-decimal version with three places: 12.3456 becomes 12.345, formats
            // as "12,345" under a comma-decimal culture and returns "12345".
            valor = Math.Truncate(valor * 1000) / 1000;
            return retiraCaracterEspecial(valor.ToString("N3"));
        }
        //--retorna o valor truncado COM ponto e virgulaa
        public static string retornaValorSemArredondar(decimal valor)
        {
            // Only positive values are truncated; zero and negative values go straight to "N",
            // which rounds. So 2.349 gives "2,34", while -2.349 gives "-2,35" under a
            // comma-decimal culture.
            if (valor > 0)
            {
                valor = Math.Truncate(valor * 100) / 100;
            }
            return valor.ToString("N");
        }

        /// <summary>
        /// Zero and negative inputs return 0, because valorTemp is only assigned for positive
        /// values; 5.678 returns 5.67.
        /// </summary>
        public static decimal retornaValorSemArredondarDecimal(decimal valor)
        {
            decimal valorTemp = 0;
            if (valor > 0)
            {
                valorTemp = Math.Truncate(valor * 100) / 100;
            }
            return valorTemp;
        }
        //---formatação
        public static string maskCPF
        {
            get { return "000.000.000-00"; }
        }
        public static string maskCNPJ
        {
            get { return "00.000.000/0000-00"; }
        }
        public static string maskCEP
        {
            get { return "00.000-000"; }
        }
        public static string maskTelefone
        {
            get { return "(00)0000-0000"; }
        }

        public static string maskCelular
        {
            get { return "(00)#000#-0000"; }
        }
        public static string maskDataCurta
        {
            get { return "00/00/0000"; }
        }
        /// <summary>
        /// Format strings for DateTime.ToString: day first for display, ISO year-month-day for the
        /// database.
        /// </summary>
        public static string formataDataVisualizar
        {
            get { return "dd/MM/yyyy"; }
        }
        public static string formataDataBD
        {
            get { return "yyyy-MM-dd"; }
        }
        //---Deciaml================
        public static string formataDecimal2Visual(string valor)
        {
            // Null or blank input returns the fixed text "0,00". Other input is parsed with the
            // current culture and shown with two decimals and group separators; text that cannot
            // be parsed throws.
            if (valor != null && valor.Trim() != "")
                return string.Format("{0:N2}", decimal.Parse(valor.Trim()));
            else
                return valor = "0,00";
        }

        /// <summary>
        /// Same as formataDecimal2Visual with three decimals, and "0,000" for null or blank input.
        /// </summary>
        public static string formataDecimal3Visual(string valor)
        {
            if (valor != null && valor.Trim() != "")
                return string.Format("{0:N3}", decimal.Parse(valor.Trim()));
            else
                return valor = "0,000";
        }
        //----------------------

        public static string formataTelefoneVisual(string nrTelefone)
        {
            // Null or blank input returns "". Ten digits use the landline pattern and eleven use
            // the mobile one, so "12345678901" becomes "(12)34567-8901". Other lengths come back
            // trimmed but unformatted, and non-digit text of length 10 or 11 throws in long.Parse.
            if (nrTelefone != null && nrTelefone.Trim() != "")
            {
                if (nrTelefone.Trim().Length == 10)
                    return String.Format("{0:" + @"\(00\)0000\-0000" + "}", long.Parse(nrTelefone.Trim()));
                else if (nrTelefone.Trim().Length == 11)
                    return String.Format("{0:" + @"\(00\)00000\-0000" + "}", long.Parse(nrTelefone.Trim()));
                else
                    return nrTelefone.Trim();
            }
            else
                return "";
        }

        /// <summary>
        /// The CEP is parsed as a number, and the pattern's zero digits pad it back to eight, so
        /// "1234567" becomes "01.234-567". Non-digit text throws, and null or blank input returns
        /// "".
        /// </summary>
        public static string formataCepVisual(string nrCep)
        {
            if (nrCep != null && nrCep.Trim() != "")
                return String.Format("{0:" + @"00\.000\-000" + "}", Convert.ToInt64(nrCep.Trim()));
            else
                return "";
        }

        /// <summary>
        /// Eleven characters are formatted as a CPF and fourteen as a CNPJ; for example,
        /// "12345678901" becomes "123.456.789-01". Other lengths are returned trimmed. A null
        /// argument throws on Trim, and non-digit text of those lengths throws in Convert.ToInt64.
        /// </summary>
        public static string formataCnpjCpf(string cnpjCpf)
        {
            if (cnpjCpf.Trim().Length == 11)
                return string.Format("{0:000\\.000\\.000\\-00}", Convert.ToInt64(cnpjCpf.Trim()));
            else if (cnpjCpf.Trim().Length == 14)
                return string.Format("{0:00\\.000\\.000\\/0000\\-00}", Convert.ToInt64(cnpjCpf.Trim()));
            else
                return cnpjCpf.Trim();
        }


        /// <summary>
        /// Only the exact empty string returns null. Whitespace-only text is trimmed to "" and then
        /// fails to convert, and a null argument throws on Trim.
        /// </summary>
        public static DateTime? formataDataOuNull(string data)
        {
            if (data != "")
                return Convert.ToDateTime(data.Trim());
            else
                return null;
        }


        /// <summary>
        /// Same rules as formataDataOuNull: only "" gives null, and blank, null or non-integer text
        /// throws.
        /// </summary>
        public static int? formataInt32OuNull(string numero)
        {
            if (numero != "")
                return Convert.ToInt32(numero.Trim());
            else
                return null;

        }

        /// <summary>
        /// Decomposes the text into base letters plus combining marks (FormD) and keeps every
        /// character except the combining marks, so "ação" becomes "acao". The result is left in
        /// decomposed form, and a null texto throws.
        /// </summary>
        public static string removeAcentos(string texto)
        {
            string normalizedString = texto.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < normalizedString.Length; i++)
            {
                Char c = normalizedString[i];
                if (Char.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// In C#, a negative odd number gives a remainder of -1, which is not 0, so -3 is still
        /// reported as odd.
        /// </summary>
        public static bool isNumImpar(int numero)
        {
            if (numero % 2 == 0)
                return false;
            else
                return true;
        }
        public static bool isNumPar(int numero)
        {
            if (numero % 2 == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds a 13-character code from country code "12", zero padding and codigoNumeral,
        /// followed by the checksum digit that Ean13 computes. For example, "123456" gets four
        /// zeros of padding, giving "120000123456" plus the check digit. A codigoNumeral longer
        /// than 10 characters makes Substring throw.
        /// </summary>
        public static string geraCodigoBarrasEan13(string codigoNumeral)
        {
            string codigoBarras = string.Empty;

            Ean13 ean13 = new Ean13();

            ean13.CountryCode = "12";

            //manufacturercode e productcode somam 10 digitos: com os 2 do pais e o digito verificador, os 13 do EAN-13
            string _manufactcode = "0000000000";

            //Gera novo manufacturercode de acordo com o tamanho do codigonumeral, ou seja, se codigonumeral tiver 6 digitos, retira os 6 digitos de manufacturercode
            ean13.ManufacturerCode = _manufactcode.Substring(0, 10 - codigoNumeral.Length);

            ean13.ProductCode = codigoNumeral;

            // Todo digito verificador, 0 também, é valido
            codigoBarras = ean13.CountryCode + ean13.ManufacturerCode + ean13.ProductCode + ean13.ChecksumDigit;

            return codigoBarras;
        }

        /// <summary>
        /// Works out the month length by parity. For months 1 to 7, odd months have 31 days and
        /// even months 30; for months 8 to 12 the rule flips. February is 28, or 29 in a leap year.
        /// So month 9 gives 30 and month 8 gives 31.
        /// </summary>
        public static DateTime ultimoDiaMes(int mes, int ano)
        {
            int ImesY = 0;
            if (mes > 0 && mes <= 7)
            {
                if (Util.isNumImpar(mes))
                    ImesY = 31;
                else if (Util.isNumPar(mes))
                {
                    ImesY = 30;
                    if (mes == 2)
                        ImesY = 28;

                    // soluciona o ano bissexto
                    if (mes == 2 && DateTime.IsLeapYear(ano))
                        ImesY = 29;
                }
            }
            else if (mes > 7 && mes < 13)
            {
                if (Util.isNumImpar(mes))
                    ImesY = 30;
                else if (Util.isNumPar(mes))
                    ImesY = 31;
            }
            // The string is day/month/year, so this depends on a current culture that reads the
            // day first. A month outside 1 to 12 leaves the day at 0 and the parse throws a
            // FormatException.
            return DateTime.Parse(ImesY + "/" + mes + "/" + ano);
        }

        /// <summary>
        /// Reports the result of the wininet connection check; the flags returned through desc are
        /// discarded.
        /// </summary>
        public static bool estaConectadoWeb()
        {
            int desc;
            return Util.InternetGetConnectedState(out desc, 0);

        }

        /// <summary>
        /// Static and settable from anywhere, so its value is whatever was last assigned; it starts
        /// out null.
        /// </summary>
        public static string caminhoAplicacao { get; set; }


        /// <summary>
        /// Compares exact, case-sensitive process names without the .exe extension, and returns as
        /// soon as one running process matches.
        /// </summary>
        public static bool verificaStatusProcessoServico(string nomeProcesso)
        {
            foreach (var item in System.Diagnostics.Process.GetProcesses())
                if (item.ProcessName == nomeProcesso)
                    return true;
            return false;
        }

        /// <summary>
        /// Starts the named service and waits up to the timeout for Running. Every exception is
        /// swallowed, including a wait that runs out, so the caller gets no sign of failure.
        /// </summary>
        public static void startService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops the named service and waits up to the timeout for Stopped; any failure is
        /// swallowed, just as in startService.
        /// </summary>
        public static void stopService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The timeout covers the whole stop-and-start cycle, not each step separately.
        /// </summary>
        public static void restartService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                int millisec1 = Environment.TickCount;
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

                // count the rest of the timeout
                int millisec2 = Environment.TickCount;
                // The start gets only the time the stop did not use: with 5000 ms given and the
                // stop taking 1200 ms, the wait for Running is 3800 ms.
                timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (millisec2 - millisec1));

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }

        //-----------------
        public static bool statusServicoSqlServer()
        {
            // True whenever any process named sqlservr is running, whichever instance it belongs
            // to.
            if (Util.verificaStatusProcessoServico("sqlservr"))
                return true;
            else
                return false;
        }
        /// <summary>
        /// True when a process named Cat17 is running.
        /// </summary>
        public static bool statusProcessoCat17()
        {
            if (Util.verificaStatusProcessoServico("Cat17"))
                return true;
            else
                return false;
        }

        //########### serviço sqlserver
        public static void startServiceSqlServer()
        {
            // Fixed to the SQLEXPRESS named instance of SQL Server with a 5000 ms wait; errors are
            // swallowed, as in startService.
            ServiceController service = new ServiceController("MSSQL$SQLEXPRESS");
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(5000);

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch 
            {
            }
        }

        public static void stopServiceSqlServer()
        {
            // Same fixed instance and 5000 ms limit as startServiceSqlServer; failures to stop are
            // swallowed.
            ServiceController service = new ServiceController("MSSQL$SQLEXPRESS");
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(5000);

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
            catch
            {
            }
        }


        public static void restartServiceSqlServer()
        {
            // Like restartService with the fixed instance, where a single 5000 ms budget is shared
            // between stopping and starting.
            ServiceController service = new ServiceController("MSSQL$SQLEXPRESS");
            try
            {
                int millisec1 = Environment.TickCount;
                TimeSpan timeout = TimeSpan.FromMilliseconds(5000);

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);

                // count the rest of the timeout
                int millisec2 = Environment.TickCount;

                // Gives the start whatever remains of the 5000 ms after the stop; a stop that took
                // 2000 ms leaves 3000 ms.
                timeout = TimeSpan.FromMilliseconds(5000 - (millisec2 - millisec1));

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }
        //########### fim serviço sqlserver
    }
}

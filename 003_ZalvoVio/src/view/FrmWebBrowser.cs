/*
 * Hosts a WebBrowser on the Receita Federal lookup page. abrePagina navigates with the CNPJ passed
 * as a query parameter, and retornaReceita later reads the page body as text into a
 * RetornoReceitaFederal. The text is split into trimmed, non-empty lines, and each field takes the
 * line right after its label. Reading therefore works only when each label stands alone on its own
 * line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalvoVio.entity;

namespace ZalvoVio.view
{
    /// <summary>
    /// Opens the Receita Federal CNPJ lookup page for a CNPJ; once the user has looked it up and
    /// closed the window, retornaReceita reads the labelled fields of the result page.
    /// </summary>
    public class FrmWebBrowser : Form
    {
        private const string paginaConsulta = "https://solucoes.receita.fazenda.gov.br/Servicos/cnpjreva/Cnpjreva_Solicitacao.asp";
        private WebBrowser webBrowser;

        public FrmWebBrowser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.webBrowser = new WebBrowser();
            this.SuspendLayout();
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.webBrowser);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Receita Federal - Consulta CNPJ";
            this.ResumeLayout(false);
        }

        public void abrePagina(string cnpj)
        {
            // A null cnpj is passed on as an empty string.
            webBrowser.Navigate(paginaConsulta + "?cnpj=" + Util.retiraCaracterEspecial(cnpj ?? ""));
        }

        public RetornoReceitaFederal retornaReceita()
        {
            RetornoReceitaFederal retorno = new RetornoReceitaFederal();
            string texto = null;
            // Any exception while reading the document leaves texto null, and the result comes
            // back with no fields filled.
            try
            {
                if (webBrowser.Document != null && webBrowser.Document.Body != null)
                    texto = webBrowser.Document.Body.InnerText;
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(texto))
                return retorno;

            List<string> linhas = texto.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                                       .Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            // Only the text before the first space is kept: "12.345.678/0001-90 MATRIZ" keeps
            // "12.345.678/0001-90". A missing label yields "", which splits to a single empty
            // entry.
            retorno.Cnpj = Util.retiraCaracterEspecial(valorDoCampo(linhas, "NÚMERO DE INSCRIÇÃO").Split(' ')[0]);
            retorno.DataAbertura = valorDoCampo(linhas, "DATA DE ABERTURA");
            retorno.RazaoSocial = valorDoCampo(linhas, "NOME EMPRESARIAL");
            retorno.AtividadeEmpresa1 = valorDoCampo(linhas, "CÓDIGO E DESCRIÇÃO DA ATIVIDADE ECONÔMICA PRINCIPAL");
            retorno.Endereco.Logradouro = valorDoCampo(linhas, "LOGRADOURO");
            retorno.Endereco.Numero = valorDoCampo(linhas, "NÚMERO");
            retorno.Endereco.Complemento = valorDoCampo(linhas, "COMPLEMENTO");
            retorno.Endereco.Cep = Util.retiraCaracterEspecial(valorDoCampo(linhas, "CEP"));
            retorno.Endereco.Bairro = valorDoCampo(linhas, "BAIRRO/DISTRITO");
            retorno.Endereco.Municipio.NomeMunicipio = valorDoCampo(linhas, "MUNICÍPIO");
            retorno.Endereco.Municipio.Uf.Sigla = valorDoCampo(linhas, "UF");
            return retorno;
        }

        /// <summary>
        /// The line that follows the label on the result page; empty when the label is missing.
        /// </summary>
        private static string valorDoCampo(List<string> linhas, string rotulo)
        {
            // Labels match whole lines, ignoring case, and the first match wins. A label found on
            // the last line has no following line, so it also gives empty.
            int posicao = linhas.FindIndex(x => x.Equals(rotulo, StringComparison.OrdinalIgnoreCase));
            return posicao >= 0 && posicao + 1 < linhas.Count ? linhas[posicao + 1] : "";
        }
    }
}

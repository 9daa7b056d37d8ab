/*
 * Reads a product file of fixed-width 152-character lines and checks each line against the
 * products already stored for the selected company. Each line is sorted into the base class's
 * correct or incorrect lists. Every line yields a pair: a ProdutoImportacao holding the trimmed
 * raw text and any error messages, and a Produto holding the converted values. Both halves of a
 * pair always go to the same side together, so their positions in the paired lists line up. After
 * the file ends, a second pass moves repeated product codes out of the correct lists, and the
 * record counters are then set from the final list sizes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.model;
using ZalvoVio.bll;
using ZalvoVio.model;
using ZalvoVio.entity;

namespace ZalvoVioImportacao.arquivo
{
    public class ArquivoImportacaoProduto : ArquivoImportacao<ProdutoImportacao, Produto>
    {
        /// <summary>
        /// Holds every product returned by ProdutoBll.Get(null), from all companies. The
        /// already-registered check filters by company itself.
        /// </summary>
        private List<Produto> lstProdutosJaInclusoBD = new List<Produto>();
        /// <summary>
        /// Both this field and the one below are replaced with fresh objects for each line read, so
        /// no value carries over from one record to the next.
        /// </summary>
        private ProdutoImportacao produtoImportacao;
        private Produto produto;

        /// <summary>
        /// Must run before the read loop, because the already-registered check only sees what this
        /// method loads. Any failure is rethrown as a plain Exception carrying the original text,
        /// which aborts the read.
        /// </summary>
        private void preencheListas()
        {
            try
            {
                ProdutoBll cProdutoBll = new ProdutoBll();
                lstProdutosJaInclusoBD = cProdutoBll.Get(null);
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.ToString());
            }
        }

        public override void ler(String nmArquivo)
        {
            // This flag stays Sim while the file is being read and is set back to Nao once the
            // counters are filled.
            _arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
            _nomeArquivo = nmArquivo;
            preencheListas();
            String record = string.Empty;
            StreamReader fs = new StreamReader(nmArquivo);

            // Called once before the loop, so every Produto built from this file gets the same
            // getLogCadastro value.
            geraLogCadastro();
            DateTime dtAux;
            Decimal valueAux;
            // record starts empty rather than null, so the loop runs at least once. ReadLine
            // returns null at end of file; that last pass does nothing and the loop ends. Empty
            // lines are skipped without any message.
            while (record != null)
            {
                // Lets the Windows Forms message loop run between lines, so the window keeps
                // responding while a large file is read.
                Application.DoEvents();
                produtoImportacao = new ProdutoImportacao();
                produto = new Produto();
                record = fs.ReadLine();
                if (!String.IsNullOrEmpty(record))
                {
                    // Any length other than 152 stops the whole read (see the else branch). Blank
                    // lines are never measured.
                    if (record.Length == 152)
                    {
                        try
                        {
                            Boolean ok = true;
                            // Layout by offset: code 0–13, NCM 14–26, description 27–126, ICMS
                            // rate 127–132, unit 133–135, initial date 136–143 as ddMMyyyy, final
                            // date 144–151.
                            produtoImportacao.cdProduto = record.Substring(0, 14).Trim();
                            produtoImportacao.ncm = record.Substring(14, 13).Trim();
                            produtoImportacao.dsProduto = Util.retiraCaracterEspecial2(record.Substring(27, 100).Trim());
                            produtoImportacao.vlAliquotaIcms = record.Substring(127, 6).Trim();
                            produtoImportacao.unidadeMedida = record.Substring(133, 3).Trim();
                            produtoImportacao.diaIncial = record.Substring(136, 2).Trim();
                            produtoImportacao.mesIncial = record.Substring(138, 2).Trim();
                            produtoImportacao.anoIncial = record.Substring(140, 4).Trim();
                            produtoImportacao.diaFinal = record.Substring(144, 2).Trim();
                            produtoImportacao.mesFinal = record.Substring(146, 2).Trim();
                            produtoImportacao.anoFinal = record.Substring(148, 4).Trim();
                            //extração dos campos 

                            if (string.IsNullOrWhiteSpace(produtoImportacao.cdProduto))
                            {
                                // Every check below runs even after an earlier one fails, so
                                // mensagemErro can collect several messages, each ending in ", ".
                                ok = false;
                                produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Código Produto em Branco, ";
                            }
                            else if (lstProdutosJaInclusoBD.Exists(x => x.Codigo == produtoImportacao.cdProduto.ToUpper() && x.EmpresaId == ZalvoVio.entity.PeriodoSelecionado.EmpresaId))
                            {
                                ok = false;
                                produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Produto já cadastrado, ";
                            }
                            if (string.IsNullOrWhiteSpace(produtoImportacao.dsProduto))
                            {
                                ok = false;
                                produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Descrição em Branco, ";
                            }
                            if (string.IsNullOrWhiteSpace(produtoImportacao.unidadeMedida))
                            {
                                ok = false;
                                produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Unidade Medida em Branco, ";
                            }
                            if (!String.IsNullOrEmpty(produtoImportacao.vlAliquotaIcms))
                            {
                                // Only these three six-digit forms are accepted. Each is parsed
                                // and divided by 1000, e.g. "018000" → 18000 → 18.
                                if (produtoImportacao.vlAliquotaIcms != "012000" && produtoImportacao.vlAliquotaIcms != "018000" && produtoImportacao.vlAliquotaIcms != "025000")
                                {
                                    ok = false;
                                    produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Aliquota Inválida, ";
                                }
                                else if (Decimal.TryParse(produtoImportacao.vlAliquotaIcms, out valueAux))
                                {
                                    if (valueAux > 0)
                                    {
                                        produto.ValorAliquotaIcms = valueAux / 1000;
                                    }
                                    else
                                    {
                                        produto.ValorAliquotaIcms = 0;
                                        ok = false;
                                        produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Aliquota Inválida, ";
                                    }
                                }
                                else
                                {
                                    produto.ValorAliquotaIcms = 0;
                                    ok = false;
                                    produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Aliquota Inválida, ";
                                }
                            }
                            else
                            {
                                ok = false;
                                produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Aliquota em Branco, ";
                            }
                            // The date is rebuilt as day/month/year and parsed with the current
                            // culture's rules. The initial and final dates are checked
                            // independently of each other.
                            if (DateTime.TryParse(produtoImportacao.diaIncial + "/" + produtoImportacao.mesIncial + "/" + produtoImportacao.anoIncial, out dtAux))
                            {
                                produto.DataInicialSt = dtAux;
                            }
                            else
                            {
                                ok = false;
                                produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Data Inválida  ";
                            }
                            if (DateTime.TryParse(produtoImportacao.diaFinal + "/" + produtoImportacao.mesFinal + "/" + produtoImportacao.anoFinal, out dtAux))
                            {
                                produto.DataFinalSt = dtAux;
                            }
                            else
                            {
                                ok = false;
                                produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "Dt Final Inválida  ";
                            }

                            // Recomputes the rate for every line, including lines whose rate was
                            // rejected. A rejected but numeric rate such as "005000" still ends up
                            // as 5 on the Produto, and non-numeric text gives 0.
                            if (Decimal.TryParse(produtoImportacao.vlAliquotaIcms, out valueAux))
                            {
                                if (valueAux > 0)
                                {
                                    produto.ValorAliquotaIcms = valueAux / 1000;
                                }
                                else
                                {
                                    produto.ValorAliquotaIcms = 0;
                                }
                            }
                            else
                            {
                                produto.ValorAliquotaIcms = 0;
                            }

                            // A blank or non-numeric NCM is not an error; Ncm simply becomes 0.
                            // Only a number above thirteen nines rejects the line.
                            if (Decimal.TryParse(produtoImportacao.ncm, out valueAux))
                            {
                                if (valueAux <= 9999999999999)
                                {
                                    produto.Ncm = valueAux;
                                }
                                else if (valueAux > 9999999999999)
                                {
                                    ok = false;
                                    produtoImportacao.mensagemErro = produtoImportacao.mensagemErro + "NCM inválido  ";
                                }
                            }
                            else
                            {
                                produto.Ncm = 0;
                            }

                            // ProdutoId is reset to 0, and the aliquot dates copy the ST dates
                            // parsed above.
                            produto.ProdutoId = 0;
                            produto.DataFinalAliq = produto.DataFinalSt;
                            produto.DataInicialAliq = produto.DataInicialSt;
                            // Stored upper-cased, the same form used by the already-registered
                            // check.
                            produto.Codigo = produtoImportacao.cdProduto.ToUpper();
                            produto.Descricao = produtoImportacao.dsProduto;
                            produto.UnidadeMedida = produtoImportacao.unidadeMedida;
                            produto.EmpresaId = ZalvoVio.entity.PeriodoSelecionado.EmpresaId;
                            produto.NumeroLogCadastro = getLogCadastro();
                            // Drops the last two characters, the trailing ", " separator. For the
                            // date messages, which end in two spaces, those spaces are what gets
                            // cut.
                            if (!String.IsNullOrEmpty(produtoImportacao.mensagemErro))
                            {
                                produtoImportacao.mensagemErro = produtoImportacao.mensagemErro.Substring(0, produtoImportacao.mensagemErro.Length - 2);
                            }
                            // Both objects go to the same side in the same order, which the
                            // duplicate pass below relies on. Only the rejected branch appends the
                            // raw line and its message to listRegIncorreto.
                            if (ok)
                            {
                                listaCorretaImportacao.Add(produtoImportacao);
                                listaCorreta.Add(produto);
                            }
                            else
                            {
                                listaIncorretaImportacao.Add(produtoImportacao);
                                listaIncorreta.Add(produto);
                                listRegIncorreto.Add(record + ", Erro.: " + produtoImportacao.mensagemErro);
                            }
                        }
                        catch (Exception Exp)
                        {
                            // Wraps any unexpected failure together with the offending line and
                            // aborts the read. Lines handled before it stay in the lists.
                            throw new Exception("Erro na linha: " + record + " " + Exp.ToString());
                        }
                    }
                    else
                    {
                        // Shows the layout error to the user and leaves the loop. Lines read
                        // before it stay in the lists and still go through the duplicate pass and
                        // the counting below.
                        Util.msnErro("Arquivo em desacordo com o layout Produto !\nFoi encontrado uma linha do arquivo com o tamanho: " + record.Length.ToString()
                            + ".\nO tamanho correto é " + 152.ToString()
                            + "\nImpossivel continuar com a verificação do arquivo !"
                            + "\nSegue a baixo a linha encontrada: \n" + record);
                        break;
                    }
                }
            }
            fs.Dispose();
            fs.Close();
            String codDtAux = "";
            Produto cpAux = new Produto();
            // OrderBy reads the whole list before yielding its first item, so removing entries
            // inside the loop does not disturb the iteration. Because the sort is stable, equal
            // codes sit side by side in file order; the first of each group stays and every later
            // one is moved. For example, codes A, B, A sort to A, A, B, and the second A is moved.
            foreach (ProdutoImportacao cm in listaCorretaImportacao.OrderBy(x => x.cdProduto))
            {
                // For a duplicate found here, mensagemErro is replaced entirely, and the line is
                // not added to listRegIncorreto.
                if (cm.cdProduto.ToUpper().Equals(codDtAux))
                {
                    // Both correct lists are filled together, so the product sits at the same
                    // position as its import record.
                    int idx = listaCorretaImportacao.IndexOf(cm);
                    cpAux = listaCorreta[idx];
                    cm.mensagemErro = "Produto duplicado no arquivo de importação!";
                    listaIncorretaImportacao.Add(cm);
                    listaIncorreta.Add(cpAux);
                    listaCorretaImportacao.RemoveAt(idx);
                    listaCorreta.RemoveAt(idx);
                }
                codDtAux = cm.cdProduto.ToUpper();
            }
            // Counts come from the import records.
            _qtdRegVerificados = listaCorretaImportacao.Count + listaIncorretaImportacao.Count;
            _qtdRegCorretos = listaCorretaImportacao.Count;
            _qtdRegIncorretos = listaIncorretaImportacao.Count;
            // Counts the Produto entries on the incorrect side, which are added in step with
            // listaIncorretaImportacao.
            _qtdRegIncorretosMaisImporta = listaIncorreta.Count;
            _arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Nao;
        }
    }
}

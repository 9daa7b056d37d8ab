/*
 * Reads a file of initial-balance lines. Each line is linked to an existing product of the
 * selected company, its date is checked against the selected period, and its quantity and base
 * values are converted. Each line is then sorted into the correct or incorrect lists. There is no
 * line-length check: a line shorter than 76 characters makes Substring throw, and the read is
 * aborted. Accepted balances are appended to the list of existing balances during the read. As a
 * result, a product repeated in the file is rejected on its second line instead of in a separate
 * pass.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.model;
using ZalvoVio.bll;
using ZalvoVio.model;
using ZalvoVio.entity;

namespace ZalvoVioImportacao.arquivo
{
    public class ArquivoImportacaoSaldoInicial : ArquivoImportacao<SaldoInicialImportacao,  SaldoInicial >
    {
        /// <summary>
        /// Holds the existing balances from SaldoInicialBll, and also grows with each accepted line
        /// during the read.
        /// </summary>
        private List<SaldoInicial> lstSaldoInicialJaInclusoBD = new List<SaldoInicial>();
        /// <summary>
        /// Holds all products. The lookup filters them by code and company.
        /// </summary>
        private  List<Produto> lstProdutoJaInclusoBD = new List<Produto>();
        private SaldoInicialImportacao saldoInicialImportacao;
        private SaldoInicial saldoInicial;

        /// <summary>
        /// Must run before the loop; a failure is rethrown as a plain Exception and aborts the
        /// read.
        /// </summary>
        private void preencheListas()
        {
            try
            {
                ProdutoBll cProdutoBll = new ProdutoBll();
                lstProdutoJaInclusoBD = cProdutoBll.Get(null);
                SaldoInicialBll cSaldoInicialBll = new SaldoInicialBll();
                lstSaldoInicialJaInclusoBD = cSaldoInicialBll.Get(null);
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.ToString());
            }
        }

        public override void ler(String nmArquivo)
        {
            // This import never sets _arquivoFoiVerificado to Sim; it only sets it to Nao at the
            // end.
            _nomeArquivo = nmArquivo;
            preencheListas();
            String record = string.Empty;
            StreamReader fs = new StreamReader(nmArquivo);

            // Creates the one log number shared by every balance from this file.
            geraLogCadastro();
            // record starts empty, so the loop runs at least once and ends when ReadLine returns
            // null. Empty lines are skipped.
            while (record != null)
            {
                Application.DoEvents();
                saldoInicialImportacao = new SaldoInicialImportacao();
                saldoInicial = new SaldoInicial();
                record = fs.ReadLine();
                if (!String.IsNullOrEmpty(record))
                {
                    // Any exception here, including Substring on a short line, reaches the catch
                    // below and stops the read.
                    try
                    {
                        Boolean boo = true;
                        saldoInicialImportacao.diaEmissao = record.Substring(0, 2); // > eh 2
                        saldoInicialImportacao.mesEmissao = record.Substring(2, 2);  // > eh 4
                        saldoInicialImportacao.anoEmissao = record.Substring(4, 4);  // > eh 8
                        // The quantity is not trimmed. Decimal.TryParse with its default style
                        // accepts surrounding spaces, so padding still parses.
                        saldoInicialImportacao.qtdProduto = record.Substring(8, 18);  // > eh 26
                        saldoInicialImportacao.vlBaseIcms = record.Substring(26, 18).Trim(); // > eh 44
                        saldoInicialImportacao.vlBaseOpPropria = record.Substring(44, 18).Trim();
                        saldoInicialImportacao.cdProduto = record.Substring(62, 14).Trim(); // > eh 76
                        DateTime dtAux;
                        Decimal valueAux;

                        //extração dos campos 
                        if (!string.IsNullOrEmpty(saldoInicialImportacao.cdProduto))
                        {
                            // The code is matched exactly as written, with no upper-casing, and
                            // only within the selected company.
                            object objAux = lstProdutoJaInclusoBD.Find(x => x.Codigo == saldoInicialImportacao.cdProduto && x.EmpresaId == PeriodoSelecionado.EmpresaId);
                            if (objAux == null)
                            {
                                boo = false;
                                saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "Produto não cadastrado, ";
                            }
                            else
                            {
                                saldoInicial.Produto.ProdutoId = (objAux as Produto).ProdutoId;
                                // Because accepted lines are appended to this list, this check
                                // also rejects a product that repeats later in the same file.
                                if (lstSaldoInicialJaInclusoBD.Exists(x => x.Produto.ProdutoId == saldoInicial.Produto.ProdutoId && x.EmpresaId == PeriodoSelecionado.EmpresaId))
                                {
                                    boo = false;
                                    saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "Produto já possui saldo, ";
                                }
                            }
                        }
                        else
                        {
                            boo = false;
                            saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "Código Produto em branco, ";
                        }
                        if (saldoInicialImportacao.qtdProduto.Length <= 0)
                        {
                            boo = false;
                            saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "Qtde Produto em Branco, ";
                        }

                        // The date is parsed with the current culture's rules. If it parses, its
                        // month and year must equal the selected period's; an unparseable date
                        // skips the period check.
                        if (DateTime.TryParse(saldoInicialImportacao.diaEmissao + "/" + saldoInicialImportacao.mesEmissao + "/" + saldoInicialImportacao.anoEmissao, out dtAux))
                        {
                            saldoInicial.DataSaldo = dtAux;
                            if (PeriodoSelecionado.Mes.GetHashCode() != int.Parse(saldoInicialImportacao.mesEmissao) || PeriodoSelecionado.Ano != int.Parse(saldoInicialImportacao.anoEmissao))
                            {
                                boo = false;
                                saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "Data Emissão fora do periodo, ";
                            }
                        }
                        else
                        {
                            saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "Data Emissão inválida, ";
                            boo = false;
                        }
                        // The quantity is scaled by 1000, e.g. "000000000000012500" → 12500 →
                        // 12.5. Zero or negative values reject the line.
                        if (Decimal.TryParse(saldoInicialImportacao.qtdProduto, out valueAux))
                        {
                            if (valueAux > 0)
                            {
                                saldoInicial.QuantidadeProduto = valueAux / 1000;
                            }
                            else
                            {
                                saldoInicial.QuantidadeProduto = 0;
                                saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "Qtde Produto inválida, ";
                                boo = false;
                            }
                        }
                        else
                        {
                            saldoInicial.QuantidadeProduto = 0;
                            saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "Qtde Produto inválida, ";
                            boo = false;
                        }
                        // Both base values are scaled by 100, e.g. 1234567 → 12345.67. Zero is
                        // rejected as well.
                        if (Decimal.TryParse(saldoInicialImportacao.vlBaseIcms, out valueAux))
                        {
                            if (valueAux > 0)
                            {
                                saldoInicial.ValorBaseIcms = valueAux / 100;
                            }
                            else
                            {
                                saldoInicial.ValorBaseIcms = 0;
                                saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "vl. Base Icms inválido, ";
                                boo = false;
                            }
                        }
                        else
                        {
                            saldoInicial.ValorBaseIcms = 0;
                            saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "vl. Base Icms inválido, ";
                            boo = false;
                        }
                        if (Decimal.TryParse(saldoInicialImportacao.vlBaseOpPropria, out valueAux))
                        {
                            if (valueAux > 0)
                            {
                                saldoInicial.ValorBaseOpPropria = valueAux / 100;
                            }
                            else
                            {
                                saldoInicial.ValorBaseOpPropria = 0;
                                saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "vl. Base Própria inválido, ";
                                boo = false;
                            }
                        }
                        else
                        {
                            saldoInicial.ValorBaseOpPropria = 0;
                            saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "vl. Base Própria inválido, ";
                            boo = false;
                        }
                        // This compares the scaled values. A rejected value is 0 here, so a valid
                        // own-operation base alongside a rejected ICMS base adds this message too.
                        if (saldoInicial.ValorBaseIcms < saldoInicial.ValorBaseOpPropria)
                        {
                            saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro + "vl. Base Icms menor que vl. Base Própria, ";
                            boo = false;
                        }
                        // The code and company are set even on rejected lines.
                        saldoInicial.Produto.Codigo = saldoInicialImportacao.cdProduto;
                        saldoInicial.EmpresaId = ZalvoVio.entity.PeriodoSelecionado.EmpresaId;
                        saldoInicial.NumeroLogCadastro = getLogCadastro();
                        // Cuts the trailing ", " left by the last message.
                        if (!String.IsNullOrEmpty(saldoInicialImportacao.mensagemErro))
                        {
                            saldoInicialImportacao.mensagemErro = saldoInicialImportacao.mensagemErro.Substring(0, saldoInicialImportacao.mensagemErro.Length - 2);
                        }
                        // Only accepted lines join the existing-balance list, which is what the
                        // repeat check above relies on. Only rejected lines add the raw line and
                        // its message to listRegIncorreto.
                        if (boo)
                        {
                            listaCorretaImportacao.Add(saldoInicialImportacao);
                            listaCorreta.Add(saldoInicial);
                            lstSaldoInicialJaInclusoBD.Add(saldoInicial);
                        }
                        else
                        {
                            listaIncorretaImportacao.Add(saldoInicialImportacao);
                            listaIncorreta.Add(saldoInicial);
                            listRegIncorreto.Add(record +", Erro.: " + saldoInicialImportacao.mensagemErro);
                        }
                    }
                    catch (Exception Exp)
                    {
                         // Rethrows only the exception text, without the offending line, and
                         // aborts the read.
                         throw new Exception(Exp.ToString());
                    }

                }

            }
            fs.Dispose();
            fs.Close();
            // The counts come from the entity lists. _qtdRegIncorretosMaisImporta is not filled by
            // this import.
            _qtdRegVerificados = listaCorreta.Count + listaIncorreta.Count;
            _qtdRegCorretos = listaCorreta.Count;
            _qtdRegIncorretos = listaIncorreta.Count;
            _arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Nao;
        }
    }
}

/*
 * Reads a fixed-width text file in which each 91-character line is one item of an incoming
 * invoice, checks it against lookup lists loaded from the database, and builds NotaEntrada objects
 * with their NotaEntradaItem items. Reading and checking are two passes: every line is first
 * parsed into an NfEntradaImportacao. The parsed lines are then sorted by serie, number and CNPJ
 * so that lines of the same invoice sit next to each other. The second pass opens an invoice when
 * that key changes and closes it when the next line's key differs. Header errors and item errors
 * collect in two message strings and decide which base-class lists receive each line and each
 * invoice.
 */
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.model;
using ZalvoVioImportacao.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalvoVioImportacao.arquivo
{
    public class ArquivoImportacaoNfEntrada : abstracts.ArquivoImportacao<NfEntradaImportacao, NotaEntrada>
    {
        /// <summary>
        /// Invoices already stored, loaded by preencheListas with a month period filter; used to
        /// tell whether an invoice in the file only needs new items.
        /// </summary>
        List<NotaEntrada> lstNfEntraJaInclusoBD = new List<NotaEntrada>();
        /// <summary>
        /// Items of stored invoices; an item whose product code already exists on the matching
        /// stored invoice is rejected as already imported.
        /// </summary>
        List<NotaEntradaItem> lstNfEntradaItensJaInclusoBD = new List<NotaEntradaItem>();

        /// <summary>
        /// Lookup lists loaded in full: products are matched by Codigo, ForCli by Cnpj or by state,
        /// and Cfop by number plus complement.
        /// </summary>
        List<Produto> lstProdutosJaInclusoBD = new List<Produto>();
        List<ForCli> lstForCliJaInclusoBD = new List<ForCli>();
        List<Cfop> lstCfopJaInclusoBD = new List<Cfop>();

        /// <summary>
        /// Every parsed line, in file order until it is sorted after reading.
        /// </summary>
        List<NfEntradaImportacao> lstNfEntradaImportacao = new List<NfEntradaImportacao>();
        /// <summary>
        /// The current line and the one after it; comparing their serie, number and CNPJ tells when
        /// the current invoice ends.
        /// </summary>
        NfEntradaImportacao nfEntradaImportacao;
        NfEntradaImportacao nfEntradaImportacaoProximo;

        /// <summary>
        /// Invoice being built across consecutive lines with the same key; nfEntradaItens is
        /// rebuilt for every line.
        /// </summary>
        NotaEntrada nfEntrada;
        NotaEntradaItem nfEntradaItens;

        /// <summary>
        /// Must run before the checking loop, which reads these lists without reloading them. Any
        /// failure is rethrown as a plain Exception carrying the original's full text, so callers
        /// see a single exception type.
        /// </summary>
        void preencheListas()
        {
            try
            {

                ProdutoBll produtoBll = new ProdutoBll();
                lstProdutosJaInclusoBD = produtoBll.Get(null);

                ForCliBll forCliBll = new ForCliBll();
                lstForCliJaInclusoBD = forCliBll.Get(null);

                CfopBll cfopBll = new CfopBll();
                lstCfopJaInclusoBD = cfopBll.Get(null);

                NfEntradaBll nfEntradaBll = new NfEntradaBll();
                NotaEntrada nf = new NotaEntrada();
                // Invoices and items are queried with the month period filter instead of the null
                // filter used for the other lists.
                nf.filtroPeriodoPesquisa = ZalvoVio.enumerators.EnumFiltroPeriodoPesquisa.Mes;
                lstNfEntraJaInclusoBD = nfEntradaBll.Get(nf);

                NfEntradaItensBll nfEntradaItensBll = new NfEntradaItensBll();
                NotaEntradaItem nfi = new NotaEntradaItem();
                nfi.NotaEntrada.filtroPeriodoPesquisa = ZalvoVio.enumerators.EnumFiltroPeriodoPesquisa.Mes;
                lstNfEntradaItensJaInclusoBD = nfEntradaItensBll.getListObjeto(nfi);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// _arquivoFoiVerificado stays Sim while the file is being checked and is set back to Nao
        /// at the end.
        /// </summary>
        public override void ler(string nmArquivo)
        {
            _arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
            _nomeArquivo = nmArquivo;
            preencheListas();
            string lerArquivo = string.Empty;
            string mensagemErro = string.Empty;
            string mensagemErroItens = string.Empty;

            System.IO.StreamReader arq = new System.IO.StreamReader(nmArquivo);

            // entrou tracks whether the current invoice's header passed; arquivoCorreto keeps that
            // header result so each later line of the same invoice starts from it; testouCfop
            // tracks whether the current item passed.
            bool entrou = true, testouCfop, nfAchadaNoBDParaIncluirApenasItem = false, arquivoCorreto = true;
            DateTime d;
            decimal d1;
            // Key of the invoice currently open; a line whose key differs from it starts a new
            // invoice.
            string serie = string.Empty, nrNota = string.Empty, cnpjForCli = string.Empty;
            object o = null;
            int nfEntradaId = 0;

            // ReadLine returns null at end of file, which ends the loop; empty lines are skipped
            // without error.
            while (lerArquivo != null)
            {

                // Keeps the Windows Forms UI responsive during a long file.
                Application.DoEvents();
                nfEntradaImportacao = new NfEntradaImportacao();

                lerArquivo = arq.ReadLine();
                if (!string.IsNullOrEmpty(lerArquivo))
                {
                    // Layout by offset: CNPJ 0-13, serie 14-15, number 16-21, day 22-23, month
                    // 24-25, year 26-29, quantity 30-42, product 43-56, CFOP 57-60, CFOP
                    // complement 61-62, ST base 63-75, own base 76-88, state 89-90.
                    if (lerArquivo.Length == 91)
                    {
                        //PREENCHE LISTA DE NFs
                        try
                        {
                            nfEntradaImportacao.nrNota = lerArquivo.Substring(16, 6).Trim();
                            nfEntradaImportacao.serie = lerArquivo.Substring(14, 2).Trim();
                            nfEntradaImportacao.cnpjForCli = lerArquivo.Substring(0, 14).Trim();
                            nfEntradaImportacao.diaEmissao = lerArquivo.Substring(22, 2).Trim();
                            nfEntradaImportacao.mesEmissao = lerArquivo.Substring(24, 2).Trim();
                            nfEntradaImportacao.anoEmissao = lerArquivo.Substring(26, 4).Trim();
                            nfEntradaImportacao.qtdProduto = lerArquivo.Substring(30, 13).Trim();
                            nfEntradaImportacao.cdProduto = lerArquivo.Substring(43, 14).Trim();
                            nfEntradaImportacao.nrCfop = lerArquivo.Substring(57, 4).Trim();
                            nfEntradaImportacao.nrCfopComp = lerArquivo.Substring(61, 2).Trim();
                            nfEntradaImportacao.vlBaseCalcSt = lerArquivo.Substring(63, 13).Trim();
                            nfEntradaImportacao.vlBaseOpProp = lerArquivo.Substring(76, 13).Trim();
                            nfEntradaImportacao.uf = lerArquivo.Substring(89, 2).Trim();
                            nfEntradaImportacao.linhaOriginal = lerArquivo;

                            lstNfEntradaImportacao.Add(nfEntradaImportacao);
                        }
                        catch (Exception ex)
                        {
                            // Shows which invoice number failed before rethrowing, which stops the
                            // whole import.
                            ZalvoVio.entity.Util.msnAlerta("Erro: " + nfEntradaImportacao.nrNota);
                            throw new Exception(ex.ToString());
                        }
                    }
                    else
                    {
                        // A line of any other length stops reading at that point; lines already
                        // parsed are still checked below.
                        ZalvoVio.entity.Util.msnErro(
                                string.Concat("Arquivo em desacordo com o layout NF Entrada !\n",
                                    "Foi encontrado uma linha do arquivo com o tamanho: ",
                                    lerArquivo.Length.ToString(), ".\nO tamanho correto é ", 91.ToString(), "\nImpossivel continuar com a verificação do arquivo !\nSegue a baixo a linha encontrada: \n"
                                    , lerArquivo));
                        break;
                    }
                }
            }

            arq.Dispose();
            arq.Close();

            //Faz a ordenação e retorna a lista já montada do nf + item
            lstNfEntradaImportacao =
                    lstNfEntradaImportacao.OrderBy(cx => cx.serie)
                                                .ThenBy(cx => cx.nrNota)
                                                .ThenBy(cx => cx.cnpjForCli).ToList();

            // Runs once before any invoice is built; each new invoice then takes its number from
            // getLogCadastro.
            geraLogCadastro();

            for (int c = 0; c < lstNfEntradaImportacao.Count; ++c)
            {
                Application.DoEvents();

                //Tratando os produtos, existem produtos com notas repetidas mas na mesma nota
                try
                {
                    nfEntradaItens = new NotaEntradaItem();
                    // At the last line the next record stays a fresh object with an empty key, so
                    // its key differs from the last invoice and that invoice is closed.
                    nfEntradaImportacao = new NfEntradaImportacao();
                    nfEntradaImportacaoProximo = new NfEntradaImportacao();

                    nfEntradaImportacao = lstNfEntradaImportacao[c];

                    if ((c + 1) < lstNfEntradaImportacao.Count)
                        nfEntradaImportacaoProximo = lstNfEntradaImportacao[c + 1];
                    else
                    {
                        nfEntradaImportacaoProximo.serie = string.Empty;
                        nfEntradaImportacaoProximo.nrNota = string.Empty;
                        nfEntradaImportacaoProximo.cnpjForCli = string.Empty;
                    }

                    // Header checks run only on the first line of each invoice; later lines with
                    // the same key reuse nfEntrada and its header result.
                    if ((!nfEntradaImportacao.serie.Equals(serie) ||
                        !nfEntradaImportacao.nrNota.Equals(nrNota) ||
                        !nfEntradaImportacao.cnpjForCli.Equals(cnpjForCli)))
                    {
                        nfEntrada = new NotaEntrada();
                        serie = nfEntradaImportacao.serie;
                        nrNota = nfEntradaImportacao.nrNota;
                        cnpjForCli = nfEntradaImportacao.cnpjForCli;

                        // Joins day, month and year with slashes; DateTime.TryParse reads the
                        // result with the current culture.
                        if (!DateTime.TryParse(string.Concat(nfEntradaImportacao.diaEmissao, "/", nfEntradaImportacao.mesEmissao, "/"
                                                                , nfEntradaImportacao.anoEmissao), out d))
                        {
                            entrou = false;
                            mensagemErro += "Data Emissão Inválida, ";
                        }
                        else
                        {
                            nfEntrada.DataEmissao = d;

                            // The enum value's GetHashCode returns its underlying integer, so the
                            // month field is compared with the selected month's number.
                            if (int.Parse(nfEntradaImportacao.mesEmissao) == PeriodoSelecionado.Mes.GetHashCode() &&
                                    int.Parse(nfEntradaImportacao.anoEmissao) == PeriodoSelecionado.Ano)
                            {
                                // A full 14-character CNPJ that is not all zeros must match a
                                // registered ForCli exactly. Otherwise, if a state is present, the
                                // code looks for a ForCli whose Cnpj is fourteen zeros and whose
                                // address state matches.
                                if (!string.IsNullOrEmpty(nfEntradaImportacao.cnpjForCli) &&
                                        nfEntradaImportacao.cnpjForCli != "00000000000000" &&
                                        nfEntradaImportacao.cnpjForCli.Trim().Length == 14)
                                {
                                    o = null;
                                    o = lstForCliJaInclusoBD.Find(x => x.Cnpj == nfEntradaImportacao.cnpjForCli);
                                    if (o == null)
                                    {
                                        entrou = false;
                                        mensagemErro += "For/Cli não cadastrado, ";
                                    }
                                    else
                                        nfEntrada.ForCli.ForCliId = (o as ForCli).ForCliId;
                                }
                                else if (!string.IsNullOrEmpty(nfEntradaImportacao.uf))
                                {
                                    o = null;
                                    o = lstForCliJaInclusoBD.Find(x => x.Cnpj.Equals("00000000000000") &&
                                                                        x.Endereco.Municipio.Uf.Sigla.Equals(nfEntradaImportacao.uf));
                                    if (o == null)
                                    {
                                        entrou = false;
                                        mensagemErro += "For/Cli não cadastrado, ";
                                    }
                                    else
                                        nfEntrada.ForCli.ForCliId = (o as ForCli).ForCliId;
                                }

                                else
                                {
                                    entrou = false;
                                    mensagemErro += "CNPJ inválido, UF inválida, ";
                                }
                            }
                            else
                            {
                                entrou = false;
                                mensagemErro += "Mês/Ano fora do periodo, ";
                            }
                        }

                        // A non-numeric number is a header error and stores 0; a non-numeric serie
                        // silently becomes 0 with no error.
                        if (!decimal.TryParse(nfEntradaImportacao.nrNota, out d1))
                        {
                            entrou = false;
                            mensagemErro += "Nº NF inválido, ";
                            nfEntrada.Numero = 0M;
                        }
                        else
                        {
                            nfEntrada.Numero = d1;
                        }

                        if (!decimal.TryParse(nfEntradaImportacao.serie, out d1))
                            nfEntrada.Serie = 0M;
                        else
                        {
                            nfEntrada.Serie = d1;
                        }

                        nfAchadaNoBDParaIncluirApenasItem = false;

                        nfEntrada.Update = ZalvoVio.enumerators.EnumUpdate.Incluindo;

                        // The stored-invoice match uses serie, number, the CNPJ from the file and
                        // the selected company. On a match the invoice is marked Alterando, so
                        // only its new items count, and the stored id is kept in nfEntradaId.
                        if (lstNfEntraJaInclusoBD.Exists(x => ((x.Serie == nfEntrada.Serie) && (x.Numero == nfEntrada.Numero) && (x.ForCli.Cnpj.Equals(nfEntradaImportacao.cnpjForCli)) && (x.EmpresaId == PeriodoSelecionado.EmpresaId))))
                        {
                            nfEntradaId = lstNfEntraJaInclusoBD.Find(x => ((x.Serie == nfEntrada.Serie) &&
                                                                         (x.Numero == nfEntrada.Numero) &&
                                                                         (x.ForCli.Cnpj.Equals(nfEntradaImportacao.cnpjForCli)) &&
                                                                         (x.EmpresaId == PeriodoSelecionado.EmpresaId))).NfEntradaId;
                            // Only the first line's item gets the stored id here; later lines of
                            // the same invoice get it in the stored-invoice branch below.
                            nfEntradaItens.NotaEntrada.NfEntradaId = nfEntradaId;

                            nfAchadaNoBDParaIncluirApenasItem = true;
                            nfEntrada.Update = ZalvoVio.enumerators.EnumUpdate.Alterando;
                        }

                        // Stores the header result so each following line of this invoice resets
                        // entrou from it.
                        arquivoCorreto = entrou;

                        // Always 0 on the new object, even when a stored invoice matched; the
                        // stored id travels only on the items.
                        nfEntrada.NfEntradaId = 0;
                        nfEntrada.EmpresaId = PeriodoSelecionado.EmpresaId;
                        nfEntrada.NumeroLogCadastro = getLogCadastro();

                        // Drops the trailing ", " left by the appended messages.
                        if (!string.IsNullOrEmpty(mensagemErro))
                            mensagemErro = mensagemErro.Substring(0, mensagemErro.Length - 2);
                    }

                    // Per-line reset: the item starts as valid and entrou returns to the header
                    // result, so an item rejected as a duplicate does not affect the next line.
                    testouCfop = true;
                    entrou = arquivoCorreto;

                    // Quantity has three implied decimals: "0000000012500" parses to 12500 and is
                    // stored as 12.5. Zero, negative or non-numeric values store 0 and reject the
                    // item.
                    if (decimal.TryParse(nfEntradaImportacao.qtdProduto, out d1))
                    {
                        if (d1 > 0)
                            nfEntradaItens.QuantidadeProduto = d1 / 1000;
                        else
                        {
                            nfEntradaItens.QuantidadeProduto = 0;
                            testouCfop = false;
                            mensagemErroItens += "Qtd Produto Inválida, ";
                        }
                    }
                    else
                    {
                        nfEntradaItens.QuantidadeProduto = 0;
                        testouCfop = false;
                        mensagemErroItens += "Qtd Produto Inválida, ";
                    }

                    o = null;
                    o = lstProdutosJaInclusoBD.Find(x => x.Codigo == nfEntradaImportacao.cdProduto);
                    if (o == null)
                    {
                        testouCfop = false;
                        mensagemErroItens += "Produto não cadastrado, ";
                    }
                    else
                        nfEntradaItens.Produto.ProdutoId = (o as Produto).ProdutoId;

                    //Cfop
                    if (!decimal.TryParse(nfEntradaImportacao.nrCfop, out d1))
                    {
                        nfEntradaImportacao.nrCfop = "0";
                        nfEntradaItens.Cfop.NumeroCfop = 0;
                    }

                    if (!decimal.TryParse(nfEntradaImportacao.nrCfopComp, out d1))
                    {
                        nfEntradaImportacao.nrCfopComp = "0";
                        nfEntradaItens.Cfop.NumeroCfopComplemento = 0;
                    }

                    o = null;
                    o = lstCfopJaInclusoBD.Find(x => x.NumeroCfop == int.Parse(nfEntradaImportacao.nrCfop) &&
                                                        (x.NumeroCfopComplemento == int.Parse(nfEntradaImportacao.nrCfopComp)));
                    if (o == null)
                    {
                        testouCfop = false;
                        mensagemErroItens += "CFOP não cadastrado, ";
                    }
                    else
                        nfEntradaItens.Cfop.CfopId = (o as Cfop).CfopId;
                    //Cfop

                    if (nfAchadaNoBDParaIncluirApenasItem)
                    {
                        if (string.IsNullOrEmpty(mensagemErroItens))
                        {
                            // An item counts as already imported when a stored item of this
                            // invoice has the same product code.
                            if (lstNfEntradaItensJaInclusoBD.Exists(x => x.NotaEntrada.NfEntradaId == nfEntradaId && x.Produto.Codigo == nfEntradaImportacao.cdProduto))
                            {
                                entrou = false;
                                mensagemErro = "NF já importada, ";
                            }
                            else
                            {
                                nfEntradaItens.NotaEntrada.NfEntradaId = nfEntradaId;
                                mensagemErro = "";
                            }
                        }
                        else
                        {
                            entrou = false;
                            mensagemErro = "NF já importada, ";
                        }

                        if (!string.IsNullOrEmpty(mensagemErro))
                            mensagemErro = mensagemErro.Substring(0, mensagemErro.Length - 2);
                    }

                    //Eventual Base de ST
                    if (decimal.TryParse(nfEntradaImportacao.vlBaseCalcSt, out d1))
                    {
                        if (d1 > 0)
                            nfEntradaItens.ValorBaseCalcSt = d1 / 100;
                        else
                        {
                            nfEntradaItens.ValorBaseCalcSt = 0;
                            //verifica se é de CFOP de ST
                            if (
                                !nfEntradaImportacao.nrCfop.Equals("1411") &&
                                !nfEntradaImportacao.nrCfop.Equals("2411") &&
                                !nfEntradaImportacao.nrCfop.Equals("1661") &&
                                !nfEntradaImportacao.nrCfop.Equals("2661") &&
                                !nfEntradaImportacao.nrCfop.Equals("1662") &&
                                !nfEntradaImportacao.nrCfop.Equals("2662")
                                )
                            {
                                testouCfop = false;
                                mensagemErroItens += "Vl Base St Inválida, ";
                            }
                        }
                    }
                    else
                    {
                        nfEntradaItens.ValorBaseCalcSt = 0;
                        //verifica se é de CFOP de ST
                        if (
                            !nfEntradaImportacao.nrCfop.Equals("1411") &&
                            !nfEntradaImportacao.nrCfop.Equals("2411") &&
                            !nfEntradaImportacao.nrCfop.Equals("1661") &&
                            !nfEntradaImportacao.nrCfop.Equals("2661") &&
                            !nfEntradaImportacao.nrCfop.Equals("1662") &&
                            !nfEntradaImportacao.nrCfop.Equals("2662")
                            )
                        {
                            testouCfop = false;
                            mensagemErroItens += "Vl Base St Inválida, ";
                        }
                    }

                    //Eventual Base de Op. Própria
                    if (decimal.TryParse(nfEntradaImportacao.vlBaseOpProp, out d1))
                    {
                        if (d1 > 0)
                            nfEntradaItens.ValorBaseOpPropria = d1 / 100;
                        else
                        {
                            nfEntradaItens.ValorBaseOpPropria = 0;
                            //verifica se é de CFOP de ST
                            if (
                                !nfEntradaImportacao.nrCfop.Equals("1411") &&
                                !nfEntradaImportacao.nrCfop.Equals("2411") &&
                                !nfEntradaImportacao.nrCfop.Equals("1652") && //Material de uso e Consumo
                                !nfEntradaImportacao.nrCfop.Equals("2652") && //Material ie uso e Consumo
                                !nfEntradaImportacao.nrCfop.Equals("1661") &&
                                !nfEntradaImportacao.nrCfop.Equals("2661") &&
                                !nfEntradaImportacao.nrCfop.Equals("1662") &&
                                !nfEntradaImportacao.nrCfop.Equals("2662")
                                )
                            {
                                testouCfop = false;
                                mensagemErroItens += "Vl Base Próp. Inválida, ";
                            }
                        }
                    }
                    else
                    {
                        nfEntradaItens.ValorBaseOpPropria = 0;
                        //verifica se é de CFOP de ST
                        if (
                            !nfEntradaImportacao.nrCfop.Equals("1411") &&
                            !nfEntradaImportacao.nrCfop.Equals("2411") &&
                            !nfEntradaImportacao.nrCfop.Equals("1661") &&
                            !nfEntradaImportacao.nrCfop.Equals("2661") &&
                            !nfEntradaImportacao.nrCfop.Equals("1662") &&
                            !nfEntradaImportacao.nrCfop.Equals("2662")
                            )
                        {
                            testouCfop = false;
                            mensagemErroItens += "Vl Base Próp. Inválida, ";
                        }
                    }

                    // Trims the trailing ", " so the two messages can be joined with a single
                    // separator.
                    if (!string.IsNullOrEmpty(mensagemErroItens))
                        mensagemErroItens = mensagemErroItens.Substring(0, mensagemErroItens.Length - 2);

                    // Header message first, then item message, joined by ", " when item errors
                    // exist.
                    nfEntradaImportacao.mensagemErro = mensagemErro + ((!string.IsNullOrEmpty(mensagemErroItens)) ? ", " : "") + mensagemErroItens;

                    // An accepted item is added to the open invoice and its line to
                    // listaCorretaImportacao.
                    if (entrou && testouCfop)
                    {
                        nfEntrada.Itens.Add(nfEntradaItens);
                        listaCorretaImportacao.Add(nfEntradaImportacao);
                    }
                    else
                    {
                        // The rejected line and its message go to listRegIncorreto; linhaOriginal
                        // is then cleared on the record kept in listaIncorretaImportacao.
                        listRegIncorreto.Add(nfEntradaImportacao.linhaOriginal + ", Erro.: " + nfEntradaImportacao.mensagemErro);
                        nfEntradaImportacao.linhaOriginal = string.Empty;
                        listaIncorretaImportacao.Add(nfEntradaImportacao);
                    }

                    // Item messages are per line, while mensagemErro lasts until the invoice
                    // closes.
                    mensagemErroItens = String.Empty;

                    // The next line starts another invoice, or this is the last line, so the open
                    // invoice is finished now.
                    if ((!nfEntradaImportacao.serie.Equals(nfEntradaImportacaoProximo.serie) ||
                            !nfEntradaImportacao.nrNota.Equals(nfEntradaImportacaoProximo.nrNota) ||
                            !nfEntradaImportacao.cnpjForCli.Equals(nfEntradaImportacaoProximo.cnpjForCli)))
                    {
                        // An invoice is accepted when it has at least one item and either the last
                        // line's entrou is true or it is an update of a stored invoice. Anything
                        // else, including an invoice whose items were all rejected, goes to
                        // listaIncorreta.
                        if ((entrou || nfEntrada.Update == ZalvoVio.enumerators.EnumUpdate.Alterando) &&
                                nfEntrada.Itens.Count > 0)
                            listaCorreta.Add(nfEntrada);

                        else listaIncorreta.Add(nfEntrada);

                        // Clears header state so the next invoice starts clean.
                        mensagemErro = string.Empty;
                        entrou = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Erro na linha: " + lerArquivo + " " + ex.ToString());
                }
            }

            // Line counts come from the per-line lists; _qtdRegIncorretosMaisImporta counts
            // rejected invoices instead.
            _qtdRegVerificados = listaCorretaImportacao.Count + listaIncorretaImportacao.Count;
            _qtdRegCorretos = listaCorretaImportacao.Count;
            _qtdRegIncorretos = listaIncorretaImportacao.Count;

            _qtdRegIncorretosMaisImporta = listaIncorreta.Count;
            _arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Nao;
        }
    }
}

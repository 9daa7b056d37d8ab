/*
 * Reads a fixed-width text file of clients/suppliers line by line, cuts each line into fields,
 * checks them against registers loaded from the database, and sorts the rows into the inherited
 * correct and incorrect lists. Each row is kept twice: as the import row and as the entity built
 * from it. ler picks the starting counter for generated codes, loads the code/CNPJ and state
 * snapshots through preencheListas, then runs the per-line checks. After the whole file is read, a
 * second pass moves repeated CNPJs out of the correct lists. The inherited counters are then
 * filled from the list sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZalvoVio.bll;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using ZalvoVio.entity;
using System.Windows.Forms;

using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.model;

namespace ZalvoVioImportacao.arquivo
{
    public class ArquivoImportacaoForCli : ArquivoImportacao<ForCliImportacao, ForCli>
    {
        #region Atributos

        /// <summary>
        /// Hold the current row's parsed fields and the entity mapped from them. Both get new
        /// instances at the start of every line, because the result lists keep references to them.
        /// </summary>
        private ForCliImportacao forCliImportacao;
        private ForCli forCli;
        private ForCliBll forCliBll;
        private UfBll ufBll;
        private ConfiguracaoSistemaBll configuracaoSistemaBll;
        EmpresaBll empresaBll = new EmpresaBll();
        Empresa empresa = new Empresa();

        /// <summary>
        /// Snapshot of the registered clients/suppliers, used for the code and CNPJ checks. Rows
        /// accepted from the same file are never added to it.
        /// </summary>
        List<ForCli> lstForCliJaInclusoBD = new List<ForCli>();
        List<Uf> lstUfBD = new List<Uf>();

        /// <summary>
        /// Last generated code handed out. Each accepted row takes the incremented value, so a
        /// start of 57 gives "58", "59", and so on in file order.
        /// </summary>
        int novoidForCli;
        /// <summary>
        /// Counts every line read, blank ones included, so the error message in ler names the line
        /// that failed.
        /// </summary>
        int linhaErro;

        #endregion

        #region Construtor

        public ArquivoImportacaoForCli()
        {
            forCliBll = new ForCliBll();
            ufBll = new UfBll();
            configuracaoSistemaBll = new ConfiguracaoSistemaBll();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Any failure is rethrown as a plain Exception whose message carries the full text of the
        /// original, stack trace included.
        /// </summary>
        private void preencheListas()
        {
            try
            {
                lstForCliJaInclusoBD = forCliBll.Get(null);
                lstUfBD = ufBll.Get(null);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
      
        /// <summary>
        /// Every non-blank line must be at least 251 characters long, since the last field read
        /// ends there. A shorter line makes Substring throw, and the catch turns that into an error
        /// that stops the import.
        /// </summary>
        public override void ler(string nmArquivo)
        {
            empresa = empresaBll.GetById(PeriodoSelecionado.EmpresaId);
            // Sets the base for generated codes. When no client/supplier exists yet and system
            // setting 1 is Sim, the base is the number of states; otherwise it comes from
            // retornaMaiorIdForCli.
            if (!forCliBll.existeForCliCadastrado() && configuracaoSistemaBll.getObjeto(1).StatusConfiguracao == (int)EnumSimNao.Sim)
            {
                novoidForCli = ufBll.Get(null).Count;
            }
            else
            {
                novoidForCli = forCliBll.retornaMaiorIdForCli();
            }

            _nomeArquivo = nmArquivo;

            // Must run before the loop, because every duplicate and state check below compares
            // against these snapshots.
            preencheListas();

            string txtLinha = string.Empty;
            System.IO.StreamReader file = new System.IO.StreamReader(_nomeArquivo);

            Boolean cnpjCpfcorreto;
            Boolean clienteCadastrado = false;

            // cria log de cadastro       
            geraLogCadastro();

            // With setting 1 at Sim, the file's code is neither checked nor kept; each accepted
            // row gets the next generated code instead.
            bool atribuiNovoIdForCli = false;
            if (configuracaoSistemaBll.getObjeto(1).StatusConfiguracao == (int)EnumSimNao.Sim)
                atribuiNovoIdForCli = true;

            // txtLinha starts empty, so the loop is entered. ReadLine returns null at end of file,
            // which skips the body and ends the loop.
            while (txtLinha != null)
            {
                // Lets pending window messages run between lines, so the form keeps repainting
                // while a large file is read on the UI thread.
                Application.DoEvents();

                linhaErro++;
                forCliImportacao = new ForCliImportacao();
                forCli = new ForCli();

                txtLinha = file.ReadLine();

                if (!string.IsNullOrEmpty(txtLinha))
                {
                    try
                    {
                        cnpjCpfcorreto = true;

                        // Fixed layout as zero-based start/length: code 0/6, name 6/40, street
                        // 46/40, number 86/10, complement 96/25, district 121/25, city 146/25, UF
                        // 171/2, CEP 173/8, DDD 181/3, phone 184/8, extension 192/5, fax 197/8,
                        // type 205/1, CNPJ 206/14, state registration 231/20. Characters 220 to
                        // 230 are not read.
                        forCliImportacao.cdFoCli = Util.retiraCaracterEspecial(txtLinha.Substring(0, 6).Trim());
                        forCliImportacao.razaoSocial = Util.retiraCaracterEspecial(txtLinha.Substring(6, 40).Trim());

                        forCliImportacao.enderecoImportacao.logradouro = Util.retiraCaracterEspecial(txtLinha.Substring(46, 40).Trim());                       
                        forCliImportacao.enderecoImportacao.nrLogradouro = txtLinha.Substring(86, 10).Trim();                        
                        forCliImportacao.enderecoImportacao.complemento = Util.retiraCaracterEspecial(txtLinha.Substring(96, 25).Trim());                       
                        forCliImportacao.enderecoImportacao.bairro = Util.retiraCaracterEspecial(txtLinha.Substring(121, 25).Trim());                       
                        forCliImportacao.enderecoImportacao.municipio = Util.retiraCaracterEspecial(txtLinha.Substring(146, 25).Trim());
                        forCliImportacao.enderecoImportacao.uf = txtLinha.Substring(171, 2).Trim();
                        
                        forCliImportacao.enderecoImportacao.cep = txtLinha.Substring(173, 8).Trim();

                        forCliImportacao.contadoTelefonico.Ddd = txtLinha.Substring(181, 3).Trim();
                        forCliImportacao.contadoTelefonico.Telefone = txtLinha.Substring(184, 8).Trim();
                        forCliImportacao.contadoTelefonico.Ramal = txtLinha.Substring(192, 5).Trim();
                        forCliImportacao.contadoTelefonico.Fax = txtLinha.Substring(197, 8).Trim();

                        forCliImportacao.tpInscricao = txtLinha.Substring(205, 1).Trim();
                        forCliImportacao.cnpj = Util.retiraCaracterEspecial(txtLinha.Substring(206, 14).Trim());

                        forCliImportacao.inscEstadual = Util.retiraCaracterEspecial(txtLinha.Substring(231, 20).Trim());

                        // verifica se o codigo não existe e nem o cnpj/cpf, caso não exista faz o inserção

                        if (!atribuiNovoIdForCli)
                        {
                            // An empty code is an error. "000000" passes without a duplicate
                            // check, and any other code must not exist for the selected company.
                            if (string.IsNullOrEmpty(forCliImportacao.cdFoCli))
                            {
                                cnpjCpfcorreto = false;
                                forCliImportacao.mensagemErro += "Código Cliente/Fornecedor inválido, ";                           
                            }
                            else if (forCliImportacao.cdFoCli != "000000")
                            {
                                // The match needs both Codigo and EmpresaId, so the same code
                                // under another company does not block the row.
                                if (lstForCliJaInclusoBD.Exists(x => x.Codigo == forCliImportacao.cdFoCli && x.EmpresaId == PeriodoSelecionado.EmpresaId))
                                {
                                    cnpjCpfcorreto = false;
                                    forCliImportacao.mensagemErro += "Cliente/Fornecedor já cadastrado, ";
                                }
                                else
                                {
                                    // For a new code, an empty state registration becomes "ISENTO"
                                    // and the type is set to CNPJ, whatever column 205 held.
                                    if (string.IsNullOrEmpty(forCliImportacao.inscEstadual))
                                        forCliImportacao.inscEstadual = "ISENTO";

                                    forCliImportacao.tpInscricao = ((int)EnumTipoInscricao.CNPJ).ToString();
                                }

                            }
                        }

                        // A non-zero CNPJ must pass validaCnpj and must not exist for this
                        // company. The all-zero CNPJ is judged by type instead: an empty type or
                        // CNPJ is rejected, CPF is only counted, and any other type leaves the row
                        // acceptable.
                        if (!string.IsNullOrEmpty(forCliImportacao.cnpj))
                        {

                                if (forCliImportacao.cnpj != "00000000000000")
                                {
                                    // valida CNPj, verifica se já existe cadastro e caso não exista atribui o tipo como CNPJ\CPP
                                    if (!Validacoes.validaCnpj(forCliImportacao.cnpj))
                                    {
                                        cnpjCpfcorreto = false;
                                        forCliImportacao.mensagemErro += "CNPJ já inválido, ";
                                    }
                                    else
                                    {
                                        if (lstForCliJaInclusoBD.Exists(x => x.Cnpj == forCliImportacao.cnpj && x.EmpresaId == PeriodoSelecionado.EmpresaId))
                                        {
                                            cnpjCpfcorreto = false;
                                            forCliImportacao.mensagemErro += "CNPJ já cadastrado, ";
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(forCliImportacao.inscEstadual))
                                                forCliImportacao.inscEstadual = "ISENTO";

                                            forCliImportacao.tpInscricao = ((int)EnumTipoInscricao.CNPJ).ToString();
                                        }
                                    }
                                }
                                else if (string.IsNullOrEmpty(forCliImportacao.tpInscricao))
                                {
                                    cnpjCpfcorreto = false;
                                    forCliImportacao.mensagemErro += "Tipo Inscrição inválido, ";
                                    // "3" replaces the empty type so the int.Parse that builds the
                                    // entity gets a number, not an empty string.
                                    forCliImportacao.tpInscricao = "3";
                                }
                                else
                                {
                                    if (forCliImportacao.tpInscricao == ((int)EnumTipoInscricao.CNPJ).ToString())
                                    {
                                        cnpjCpfcorreto = false;
                                        forCliImportacao.mensagemErro += "CNPJ inválido, ";
                                    }
                                    else if (forCliImportacao.tpInscricao == ((int)EnumTipoInscricao.CPF).ToString())
                                    {
                                        cnpjCpfcorreto = false;
                                        forCliImportacao.mensagemErro += "Cliente já cadastrado para esse estado(UF), ";
                                        clienteCadastrado = true;
                                    }
                                }
                        }
                        else if (!string.IsNullOrEmpty(forCliImportacao.tpInscricao))
                        {
                            if (forCliImportacao.tpInscricao == ((int)EnumTipoInscricao.CPF).ToString())
                            {
                                cnpjCpfcorreto = false;
                                forCliImportacao.mensagemErro += "Cliente já cadastrado, ";
                            }
                            else
                            {
                                cnpjCpfcorreto = false;
                                forCliImportacao.mensagemErro += "TIPO INSCRIÇÃO inválida, ";
                            }
                        }
                        else
                        {
                            cnpjCpfcorreto = false;
                            forCliImportacao.mensagemErro += "TIPO INSCRIÇÃO em branco, ";
                        }
                    
                        // Runs after the CNPJ checks, so an empty name overwrites the type with
                        // "3" even when a valid type was set above.
                        if (forCliImportacao.razaoSocial.Length <= 0)
                        {
                            cnpjCpfcorreto = false;
                            forCliImportacao.mensagemErro += "Razão Social em Branco, ";
                            forCliImportacao.tpInscricao = "3";
                        }

                        // The UF must match a loaded Sigla. The state registration is checked
                        // against it only when the UF is known and the registration is non-empty
                        // and not "ISENTO".
                        if (!string.IsNullOrEmpty(forCliImportacao.enderecoImportacao.uf))
                        {
                            if (!lstUfBD.Exists(x => x.Sigla == forCliImportacao.enderecoImportacao.uf))
                            {
                                cnpjCpfcorreto = false;
                                forCliImportacao.mensagemErro += "Estado (UF) inválido, ";
                            }
                            else if (!string.IsNullOrEmpty(forCliImportacao.inscEstadual) && !forCliImportacao.inscEstadual.Equals("ISENTO"))
                            {
                                if (forCliImportacao.inscEstadual.Equals("071874647"))
                                {
                                    Util.msnAlerta("here");
                                }
                                if (!Validacoes.validaInscEstadual(forCliImportacao.inscEstadual, forCliImportacao.enderecoImportacao.uf))
                                {
                                    cnpjCpfcorreto = false;
                                    forCliImportacao.mensagemErro += "I.E.: inválida, ";
                                }
                            }
                        }
                        else
                        {
                            cnpjCpfcorreto = false;
                            forCliImportacao.mensagemErro += "Estado (UF) em branco, ";
                        }

                        // The number is read as 10 characters but kept to 5, so "123456" becomes
                        // "12345".
                        if (forCliImportacao.enderecoImportacao.nrLogradouro.Length > 5)
                        {
                            forCliImportacao.enderecoImportacao.nrLogradouro = forCliImportacao.enderecoImportacao.nrLogradouro.Substring(0, 5);
                        }

                        if (!string.IsNullOrEmpty(forCliImportacao.mensagemErro))
                        {
                            // Each message ends with ", ", and this drops the last separator: "A,
                            // B, " becomes "A, B".
                            forCliImportacao.mensagemErro = forCliImportacao.mensagemErro.Substring(0, forCliImportacao.mensagemErro.Length - 2);
                        }

                        forCli.ForCliId = 0;
                        forCli.RazaoSocial = forCliImportacao.razaoSocial;
                        forCli.Cnpj = forCliImportacao.cnpj;
                        forCli.RazaoSocial = forCliImportacao.razaoSocial;

                        forCli.Endereco.Logradouro = forCliImportacao.enderecoImportacao.logradouro;
                        forCli.Endereco.Numero = forCliImportacao.enderecoImportacao.nrLogradouro;
                        forCli.Endereco.Complemento = forCliImportacao.enderecoImportacao.complemento;
                        forCli.Endereco.Bairro = forCliImportacao.enderecoImportacao.bairro;
                        forCli.Endereco.Municipio.NomeMunicipio = forCliImportacao.enderecoImportacao.municipio;
                        forCli.Endereco.Municipio.Uf.Sigla = forCliImportacao.enderecoImportacao.uf;
                        forCli.Endereco.Cep = forCliImportacao.enderecoImportacao.cep;

                        forCli.ContatoTelefonico.Ddd = forCliImportacao.contadoTelefonico.Ddd;
                        forCli.ContatoTelefonico.Telefone = forCliImportacao.contadoTelefonico.Telefone;
                        forCli.ContatoTelefonico.Ramal = forCliImportacao.contadoTelefonico.Ramal;
                        forCli.ContatoTelefonico.Fax = forCliImportacao.contadoTelefonico.Fax;

                        // Any numeric type other than CNPJ's value maps to CPF. A non-numeric type
                        // makes int.Parse throw, which stops the import through the catch.
                        forCli.TipoInscricao = int.Parse(forCliImportacao.tpInscricao) == (int)EnumTipoInscricao.CNPJ ? EnumTipoInscricao.CNPJ : EnumTipoInscricao.CPF;
                        forCli.InscricaoEstadual = forCliImportacao.inscEstadual;

                        forCli.NumeroLogCadastro = getLogCadastro();

                        // seta empresa
                        forCli.EmpresaId = PeriodoSelecionado.EmpresaId;

                        // An accepted row goes to the correct lists. A zero-CNPJ CPF row is only
                        // counted. Every other row goes to the incorrect lists with its raw line
                        // and messages.
                        if (cnpjCpfcorreto)
                        {
                            if (atribuiNovoIdForCli)
                            {
                                // Pre-increment keeps the counter equal to the last code handed
                                // out.
                                forCliImportacao.cdFoCli = (++novoidForCli).ToString();
                            }

                            forCli.Codigo = forCliImportacao.cdFoCli;

                            // adiciona a uma lista
                            listaCorretaImportacao.Add(forCliImportacao);
                            listaCorreta.Add(forCli);
                        }
                        else if (clienteCadastrado)
                        {
                            _qtdRegCorretoMasNaoImporta += 1;
                        }
                        else
                        {
                            // adiciona a uma lista
                            listaIncorretaImportacao.Add(forCliImportacao);
                            listaIncorreta.Add(forCli);
                            listRegIncorreto.Add(txtLinha + ", Erro.: " + forCliImportacao.mensagemErro);
                        }

                        clienteCadastrado = false;
                    }
                    catch (Exception ex)
                    {
                        // Any exception rethrows with the line counter and the name when parsed;
                        // without a name it suggests a blank line.
                        if (string.IsNullOrEmpty(forCliImportacao.razaoSocial))
                        {
                            throw new Exception("Erro Linha: " + linhaErro + ",  Possivelmente Linha em Branco ---- " + ex.ToString());
                        }
                        else
                        {
                            throw new Exception("Erro Linha: " + linhaErro + ",  " + forCliImportacao.razaoSocial + " ---- " + ex.ToString());
                        }
                    }
                }
            }

            file.Dispose();
            file.Close();


            // CNPJ duplicados
            string ultimoCnpj = "";
            ForCli fc1 = new ForCli();

            // Sorting puts equal CNPJs side by side: A, B, A becomes A, A, B, the first A stays
            // and the second moves to the incorrect lists. OrderBy reads the whole list before
            // yielding, so the removals inside the loop do not disturb it.
            foreach (ForCliImportacao fc in listaCorretaImportacao.OrderBy(x => x.cnpj))
            {

                if (fc.cnpj.Equals(ultimoCnpj))
                {
                    // Both correct lists are filled together, so the entity sits at the same
                    // position as its import row.
                    int idx = listaCorretaImportacao.IndexOf(fc);
                    fc1 = listaCorreta[idx];
                    fc.mensagemErro = "Cliente/Fornecedor duplicado no arquivo de importação!";
                    listaIncorretaImportacao.Add(fc);
                    listaIncorreta.Add(fc1);
                    listaCorretaImportacao.RemoveAt(idx);
                    listaCorreta.RemoveAt(idx);

                }

                ultimoCnpj = fc.cnpj;
            }

            // Rows that are only counted still add to the verified total; blank lines count
            // nowhere.
            _qtdRegVerificados = listaCorretaImportacao.Count + listaIncorretaImportacao.Count + _qtdRegCorretoMasNaoImporta;
            _qtdRegCorretos = listaCorretaImportacao.Count;
            _qtdRegIncorretos = listaIncorretaImportacao.Count;
            _qtdRegIncorretosMaisImporta = listaIncorreta.Count;
            _arquivoFoiVerificado = EnumSimNao.Nao;
        }

        #endregion
    }
}

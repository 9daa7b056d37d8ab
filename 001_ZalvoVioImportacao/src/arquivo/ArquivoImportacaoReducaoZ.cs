/*
 * Reads a file of fixed-width 74-character ReducaoZ lines. Each line is checked against the
 * closings already stored and the registered ECF equipment, then sorted into the base class's
 * correct or incorrect lists. Each line yields a ReducaoZImportacao with the raw text and error
 * messages, plus a ReducaoZ with converted numbers. Both go to the same side together, so their
 * list positions match. After reading, a pass moves repeated counters out of the correct lists,
 * and the counters are then filled from the list sizes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.model;
using ZalvoVio.bll;
using ZalvoVio.model;
using ZalvoVio.entity;

namespace ZalvoVioImportacao.arquivo
{
    public class ArquivoImportacaoReducaoZ : ArquivoImportacao<ReducaoZImportacao, ReducaoZ>
    {
        /// <summary>
        /// Holds all closings returned by ReducaoZBll.Get(null). The already-registered check
        /// compares only the counter number, with no company filter.
        /// </summary>
        private List<ReducaoZ> lstReducaoZJaInclusoBD = new List<ReducaoZ>();
        /// <summary>
        /// Registered equipment, searched by manufacturing number for each line.
        /// </summary>
        private List<EquipamentoEcf> lstEquipamentoEcfJaInclusoBD = new List<EquipamentoEcf>();
        private ReducaoZImportacao reducaoZImportacao;
        private ReducaoZ reducaoZ;

        /// <summary>
        /// Must run before the loop, since both lookups read only what is loaded here. A failure is
        /// rethrown as a plain Exception and aborts the read.
        /// </summary>
        private void preencheListas()
        {
            try
            {
                ReducaoZBll cReducaoZBll = new ReducaoZBll();
                lstReducaoZJaInclusoBD = cReducaoZBll.Get(null);
                EquipamentoEcfBll cEquipamentoEcfBll = new EquipamentoEcfBll();
                lstEquipamentoEcfJaInclusoBD = cEquipamentoEcfBll.Get(null);
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.ToString());
            }
        }

        public override void ler(String nmArquivo)
        {
            _arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Sim;
            _nomeArquivo = nmArquivo;
            preencheListas();
            String record = string.Empty;
            StreamReader fs = new StreamReader(nmArquivo);

            geraLogCadastro();
            DateTime dtAux;
            // record starts empty, so the loop runs at least once; it ends after ReadLine returns
            // null. Blank lines are skipped.
            while (record != null)
            {
                // Keeps the Windows Forms window responsive between lines.
                Application.DoEvents();
                reducaoZImportacao = new ReducaoZImportacao();
                reducaoZ = new ReducaoZ();
                record = fs.ReadLine();
                if (!String.IsNullOrEmpty(record))
                {
                    // Any other length stops the whole read through the else branch.
                    if (record.Length == 74)
                    {
                        try
                        {
                            Boolean ok = true;
                            int nAux;
                            decimal vAux;
                            // Layout by offset: counter 0–5, order start 6–11, order end 12–17,
                            // day-start totalizer 18–31, day-end totalizer 32–45, date 46–53 as
                            // ddMMyyyy, equipment number 54–73.
                            reducaoZImportacao.numeroContadorReducaoZ = record.Substring(0, 6).Trim();
                            reducaoZImportacao.numeroOrdemInicio = record.Substring(6, 6).Trim();
                            reducaoZImportacao.numeroOrdemFim = ZalvoVio.entity.Util.retiraCaracterEspecial(record.Substring(12, 6).Trim());
                            reducaoZImportacao.valorTotalizadorDiaInicio = record.Substring(18, 14).Trim();
                            reducaoZImportacao.valorTotalizadorDiaFim = record.Substring(32, 14).Trim();
                            reducaoZImportacao.diaEmissao = record.Substring(46, 2).Trim();
                            reducaoZImportacao.mesEmissao = record.Substring(48, 2).Trim();
                            reducaoZImportacao.anoEmissao = record.Substring(50, 4).Trim();
                            // This field is kept untrimmed. The equipment lookup must therefore
                            // find a stored NumeroFabricacao equal to all 20 characters, padding
                            // included.
                            reducaoZImportacao.numeroFabricacaoEquipamentoEcf = record.Substring(54, 20);
                            

                            // A blank counter or "000000" is rejected. Otherwise, if the counter
                            // parses, it is compared as a number, so "000123" matches a stored
                            // 123.
                            if (string.IsNullOrWhiteSpace(reducaoZImportacao.numeroContadorReducaoZ) || reducaoZImportacao.numeroContadorReducaoZ.Equals("000000"))
                            {
                                ok = false;
                                reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "Número Contador ReducaoZ inválido, ";
                            }
                            else if (int.TryParse(reducaoZImportacao.numeroContadorReducaoZ, out nAux) && lstReducaoZJaInclusoBD.Exists(x => x.NumeroContadorReducaoZ == nAux))
                            {
                                ok = false;
                                reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "ReducaoZ já cadastrada, ";
                            }
                            // The date is parsed with the current culture's rules, built as
                            // day/month/year.
                            if (DateTime.TryParse(reducaoZImportacao.diaEmissao + "/" + reducaoZImportacao.mesEmissao + "/" + reducaoZImportacao.anoEmissao, out dtAux))
                            {
                                reducaoZ.DataEmissao = dtAux;
                            }
                            else
                            {
                                ok = false;
                                reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "Data Inválida  ";
                            }
                            // The order numbers and totalizers are rejected here only when blank
                            // or exactly "000000". Non-numeric text is caught by the parses
                            // further down.
                            if (string.IsNullOrWhiteSpace(reducaoZImportacao.numeroOrdemInicio) || reducaoZImportacao.numeroOrdemInicio.Equals("000000"))
                            {
                                ok = false;
                                reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "Número Ordem Inicio inválido, ";
                            }
                            if (string.IsNullOrWhiteSpace(reducaoZImportacao.numeroOrdemFim) || reducaoZImportacao.numeroOrdemFim.Equals("000000"))
                            {
                                ok = false;
                                reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "Número Ordem Fim inválido, ";
                            }
                            if (string.IsNullOrWhiteSpace(reducaoZImportacao.valorTotalizadorDiaInicio) || reducaoZImportacao.valorTotalizadorDiaInicio.Equals("000000"))
                            {
                                ok = false;
                                reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "Valor Totalizador Dia inicio inválido, ";
                            }
                            if (string.IsNullOrWhiteSpace(reducaoZImportacao.valorTotalizadorDiaFim) || reducaoZImportacao.valorTotalizadorDiaFim.Equals("000000")) 
                            {
                                ok = false;
                                reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "Valor Totalizador Dia fim inválido, ";
                            }
                            if (string.IsNullOrWhiteSpace(reducaoZImportacao.numeroFabricacaoEquipamentoEcf) || reducaoZImportacao.numeroFabricacaoEquipamentoEcf.Equals("000000"))
                            {
                                ok = false;
                                reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "Código do Equipamento Ecf inválido, ";
                            }
                            else
                            {
                                // FirstOrDefault takes the first equipment with that number. When
                                // one is found, it is attached to the closing.
                                EquipamentoEcf cmAux = lstEquipamentoEcfJaInclusoBD.FirstOrDefault(x => x.NumeroFabricacao.Equals(reducaoZImportacao.numeroFabricacaoEquipamentoEcf));
                                if (cmAux == null)
                                {
                                    ok = false;
                                    reducaoZImportacao.mensagemErro = reducaoZImportacao.mensagemErro + "Equipamento ECF não cadastrado, ";
                                }
                                else
                                {
                                    reducaoZ.EquipamentoECF = cmAux;
                                }
                                
                            }

                            // These parses run even for lines already marked invalid; any
                            // non-numeric field marks the line invalid.
                            ok = int.TryParse(reducaoZImportacao.numeroContadorReducaoZ, out nAux) && ok;
                            // When a parse fails, nAux is 0, so a rejected field is stored as 0.
                            reducaoZ.NumeroContadorReducaoZ = nAux;
                            ok = int.TryParse(reducaoZImportacao.numeroOrdemInicio, out nAux) && ok;
                            reducaoZ.NumeroOrdemInicio = nAux;
                            ok = int.TryParse(reducaoZImportacao.numeroOrdemFim, out nAux) && ok;
                            reducaoZ.NumeroOrdemFim = nAux;
                            // The totalizers are stored exactly as parsed, with no scaling.
                            ok = decimal.TryParse(reducaoZImportacao.valorTotalizadorDiaInicio, out vAux) && ok;
                            reducaoZ.ValorTotalizadorDiaInicio = vAux;
                            ok = decimal.TryParse(reducaoZImportacao.valorTotalizadorDiaFim, out vAux) && ok;
                            reducaoZ.ValorTotalizadorDiaFim = vAux;
                            // Copies the untrimmed file number onto the attached equipment object.
                            reducaoZ.EquipamentoECF.NumeroFabricacao = reducaoZImportacao.numeroFabricacaoEquipamentoEcf;
                            // All lines share the log number created by geraLogCadastro before the
                            // loop.
                            reducaoZ.NumeroLogCadastro = getLogCadastro();
                            // The import record and the closing go to the same side in the same
                            // order, which the duplicate pass relies on. Only rejected lines add
                            // an entry to listRegIncorreto.
                            if (ok)
                            {
                                listaCorretaImportacao.Add(reducaoZImportacao);
                                listaCorreta.Add(reducaoZ);
                            }
                            else
                            {
                                listaIncorretaImportacao.Add(reducaoZImportacao);
                                listaIncorreta.Add(reducaoZ);
                                listRegIncorreto.Add(record + ", Erro.: " + reducaoZImportacao.mensagemErro);
                            }
                        }
                        catch (Exception Exp)
                        {
                            // Wraps any unexpected failure with the offending line and aborts the
                            // read. Lines already handled stay in the lists.
                            throw new Exception("Erro na linha: " + record + " " + Exp.ToString());
                        }
                    }
                    else
                    {
                        // Shows the layout error and leaves the loop. Earlier lines are still
                        // deduplicated and counted.
                        Util.msnErro("Arquivo em desacordo com o layout Redução Z !\nFoi encontrado uma linha do arquivo com o tamanho: " + record.Length.ToString()
                            + ".\nO tamanho correto é " + 74.ToString()
                            + "\nImpossivel continuar com a verificação do arquivo !"
                            + "\nSegue a baixo a linha encontrada: \n" + record);
                        break;
                    }
                }
            }
            fs.Dispose();
            fs.Close();
            String codDtAux = string.Empty;
            ReducaoZ cpAux = new ReducaoZ();
            // OrderBy buffers the list, so the removals inside the loop are permitted. The stable
            // sort keeps the first counter in file order and moves later repeats. Counters are
            // compared as text, so "000123" and "123" count as different.
            foreach (ReducaoZImportacao rz in listaCorretaImportacao.OrderBy(x => x.numeroContadorReducaoZ))
            {
                if (rz.numeroContadorReducaoZ == codDtAux)
                {
                    // Both correct lists are filled together, so the closing sits at the same
                    // position as its import record.
                    int idx = listaCorretaImportacao.IndexOf(rz);
                    cpAux = listaCorreta[idx];
                    rz.mensagemErro = "Redução Z duplicada no arquivo de importação!";
                    listaIncorretaImportacao.Add(rz);
                    listaIncorreta.Add(cpAux);
                    listaCorretaImportacao.RemoveAt(idx);
                    listaCorreta.RemoveAt(idx);
                }
                // ToUpper leaves digits unchanged, so this matches the plain comparison above.
                codDtAux = rz.numeroContadorReducaoZ.ToUpper();
            }
            _qtdRegVerificados = listaCorretaImportacao.Count + listaIncorretaImportacao.Count;
            _qtdRegCorretos = listaCorretaImportacao.Count;
            _qtdRegIncorretos = listaIncorretaImportacao.Count;
            // Counts the ReducaoZ entries on the incorrect side.
            _qtdRegIncorretosMaisImporta = listaIncorreta.Count;
            _arquivoFoiVerificado = ZalvoVio.enumerators.EnumSimNao.Nao;
        }
    }
}

/*
 * Writes a fixed-width text file for the selected period, one line per record, in the order 01,
 * 02, 03M/03A/03P, 04, 05 and then the 06 totals. montaArquivoMagentico drives the whole process.
 * It opens the file through criaArquivo and runs the product calculation when asked or when none
 * has run. It then reads the lists that CalculoProdutoBll exposes and cuts or pads each field to a
 * fixed width. All writes go through one static TextWriter, so criaArquivo must run before
 * escreveArquivo and fechaArquivo, and the static 03 counts set during the run feed the 06 totals.
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.model;
using System;
using System.Linq;
using System.IO;
using ZalvoVio.dao.bll;
using ZalvoVio.enumerators;

namespace ZalvoVio.bll
{
    public class GerarArquivoMagneticoBll
    {
        /// <summary>
        /// Created in the constructor and used only to run calculaProduto; the lists written below
        /// are read through static members of CalculoProdutoBll.
        /// </summary>
        private CalculoProdutoBll calculoProdutoBll;
        /// <summary>
        /// Static, so it is shared by every instance and static call and only one file can be open
        /// at a time; criaArquivo sets it and fechaArquivo closes it.
        /// </summary>
        private static TextWriter arquivoMagnetico;

        /// <summary>
        /// Number of distinct ReducaoZ and EquipamentoEcf pairs in the last run; each pair yields
        /// one 03M and one 03A line, so the 06 totals count it twice.
        /// </summary>
        public static Int32 QuantidadeReg03MestreAnalitico { get; private set; }
        /// <summary>
        /// Number of distinct ReducaoZ, EquipamentoEcf and CodigoProduto groups in the last run,
        /// one 03P line each.
        /// </summary>
        public static Int32 QuantidadeReg03MovDiarioP { get; private set; }

        public GerarArquivoMagneticoBll()
        {
            this.calculoProdutoBll = new CalculoProdutoBll();
        }
        
        public static string retornaNomeArqMagnetico()
        {
            // Builds the name from the company CNPJ, an underscore, the value of Mes.GetHashCode()
            // as two digits and the year as four digits; for example, a value of 3 gives "03".
            return PeriodoSelecionado.CnpjEmpresa + "_" + PeriodoSelecionado.Mes.GetHashCode().ToString("00") + PeriodoSelecionado.Ano.ToString("0000") + ".txt";
        }


        /// <summary>
        /// Opens the output file in the Magnetico folder under Util.caminhoAplicacao, and falls
        /// back to the period-based name when nmArquivo is null or empty.
        /// </summary>
        public static void criaArquivo(string nmArquivo)
        {
            string local = "";

            try
            {
                if (String.IsNullOrEmpty(nmArquivo))
                {
                    local = Path.Combine(Util.caminhoAplicacao, "Magnetico", retornaNomeArqMagnetico());
                }
                else
                {
                    local = Path.Combine(Util.caminhoAplicacao, "Magnetico", nmArquivo);
                }
                // Creates the Magnetico folder on first use, because File.CreateText does not
                // create missing directories.
                if (!Directory.Exists(Path.GetDirectoryName(local)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(local));
                }
                // File.CreateText overwrites any existing file with the same name, and the new
                // writer goes into the shared field.
                arquivoMagnetico = File.CreateText(local);
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception whose message is the full text of the original,
                // including its stack trace.
                throw new Exception(ex.ToString());
            }
        }

        public static void escreveArquivo(string linhaTxt)
        {
            try
            {
                // Before criaArquivo has run, the writer is null, so this call throws and the
                // error is rewrapped below.
                arquivoMagnetico.WriteLine(linhaTxt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public static void fechaArquivo()
        {
            try
            {
                // Flush before Close pushes the buffered lines to disk; after this the writer
                // cannot be used until criaArquivo runs again.
                arquivoMagnetico.Flush();
                arquivoMagnetico.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the whole file in one pass; calcularGerarArquivo defaults to true, so the
        /// calculation is skipped only when a caller passes false and a full calculation already
        /// exists.
        /// </summary>
        public void montaArquivoMagentico(string nmArquivo, Boolean calcularGerarArquivo = true)
        {
            try
            {
                criaArquivo(nmArquivo);


                if (calcularGerarArquivo || !CalculoProdutoBll.foiCalculadoGeral())
                {
                    // Fills the static lists that the 02, 03, 04 and 05 sections read below.
                    calculoProdutoBll.calculaProduto(0);
                }
                

                #region "Reg 01"
                // Loads the company for the selected period; each text field used below is
                // measured or padded, so each must be non-null.
                Empresa empresa = new EmpresaBll().GetById(PeriodoSelecionado.EmpresaId);

                // Record 01 is the fixed-width header: long texts are cut to the field width and
                // short ones are padded with spaces, so a 40-character RazaoSocial keeps its first
                // 35 characters. Cnpj, InscricaoEstadual and the UF code are only padded, so
                // longer values widen the line. The period runs from day 01 to Util.ultimoDiaMes,
                // both as yyyyMMdd.
                escreveArquivo("01" + 
                    empresa.Cnpj.PadRight(14, ' ') +
                    empresa.InscricaoEstadual.PadRight(14, ' ') +
                    empresa.Cnae.ToString().PadLeft(7, '0') + 
                    (empresa.RazaoSocial.Length > 35 ? empresa.RazaoSocial.Substring(0, 35) : empresa.RazaoSocial.PadRight(35, ' ')) +
                    (empresa.Endereco.Municipio.NomeMunicipio.Length > 30 ? empresa.Endereco.Municipio.NomeMunicipio.Substring(0, 30) : empresa.Endereco.Municipio.NomeMunicipio.PadRight(30, ' ')) +
                    empresa.Endereco.Municipio.Uf.Sigla.PadRight(2, ' ') + (PeriodoSelecionado.Ano.ToString() + PeriodoSelecionado.Mes.GetHashCode().ToString("00") + "01").PadRight(8, ' ') + 
                    Util.ultimoDiaMes(PeriodoSelecionado.Mes.GetHashCode(), PeriodoSelecionado.Ano).ToString("yyyyMMdd").PadRight(8, ' ') +
                    (empresa.Endereco.Logradouro.Length > 34 ? empresa.Endereco.Logradouro.Substring(0, 34) : empresa.Endereco.Logradouro.PadRight(34, ' ')) +
                    (empresa.Endereco.Numero.Length > 5 ? empresa.Endereco.Numero.Substring(0, 5) : empresa.Endereco.Numero.PadRight(5, ' ')) +
                    (empresa.Endereco.Complemento.Length > 22 ? empresa.Endereco.Complemento.Substring(0, 22) : empresa.Endereco.Complemento.PadRight(22, ' ')) +
                    (empresa.Endereco.Bairro.Length > 15 ? empresa.Endereco.Bairro.Substring(0, 15) : empresa.Endereco.Bairro.PadRight(15, ' ')) +
                    (empresa.Endereco.Cep.Length > 8 ? empresa.Endereco.Cep.Substring(0, 8) : empresa.Endereco.Cep.PadRight(8, ' ')) +
                    (empresa.NomeResponsavel.Length > 28 ? empresa.NomeResponsavel.Substring(0, 28) : empresa.NomeResponsavel.PadRight(28, ' ')) +
                    (empresa.ContatoTelefonico.Fax.Length > 10 ? empresa.ContatoTelefonico.Fax.Substring(0, 10) : empresa.ContatoTelefonico.Fax.PadRight(10, ' ')) +
                    (empresa.ContatoTelefonico.Telefone.Length > 12 ? empresa.ContatoTelefonico.Telefone.Substring(0, 12) : empresa.ContatoTelefonico.Telefone.PadRight(12, ' ')) +
                    (empresa.Email.Length > 50 ? empresa.Email.Substring(0, 50) : empresa.Email.PadRight(50, ' ')) +
                    (empresa.Site.Length > 40 ? empresa.Site.Substring(0, 40) : empresa.Site.PadRight(40, ' '))
                );


                #endregion "Reg 01"


                #region "Reg 02"

                // Balance rows come first, in list order, with the series, invoice number and CFOP
                // complement only padded with spaces.
                foreach (ArquivoMagneticoReg02 rg02Saldo in CalculoProdutoBll.getListArquivoMagneticoReg02Saldo())
                {
                    escreveArquivo("02" + 
                        rg02Saldo.cnpj.PadRight(14, ' ') +
                        rg02Saldo.inscEstadual.PadRight(14, ' ') +
                        rg02Saldo.uf.PadRight(2, ' ') +
                        rg02Saldo.dtEmissao.PadRight(8, ' ') +
                        rg02Saldo.serie.PadRight(2, ' ') +
                        rg02Saldo.nrNota.PadRight(6, ' ') +
                        rg02Saldo.nrCfop.PadRight(4, ' ') +
                        rg02Saldo.nrCfopComplemento.PadRight(2, ' ') +
                        Util.retiraPontoEvirgulaValor(rg02Saldo.qtdProduto).PadLeft(13, '0') +
                        Util.retiraPontoEvirgulaValor(rg02Saldo.vlTotalBaseCalcRet).PadLeft(13, '0') +
                        Util.retiraPontoEvirgulaValor(rg02Saldo.vlConfronto).PadLeft(13, '0') +
                        rg02Saldo.cdProduto.PadRight(14, ' ') +
                        rg02Saldo.chassi.PadRight(22, ' ') +
                        Util.retiraPontoEvirgulaValor(rg02Saldo.vlBaseCalcSubOp).PadLeft(13, '0')
                    );
                }

                // Movement rows follow, sorted by dtEmissao as text, which gives date order when
                // the value is stored as yyyyMMdd.
                var listArquivoMagneticoReg02 = CalculoProdutoBll.getListArquivoMagneticoReg02().OrderBy(x => x.dtEmissao);

                if (listArquivoMagneticoReg02 != null)
                {
                    foreach (ArquivoMagneticoReg02 rg02 in listArquivoMagneticoReg02)
                    {
                        // Unlike the balance rows, a series of "0" becomes blank, the invoice
                        // number is zero-filled to 6 and the CFOP complement to 2; each amount
                        // goes through Util.retiraPontoEvirgulaValor and is zero-filled to 13.
                        escreveArquivo("02" +
                            rg02.cnpj.PadRight(14, ' ') +
                            rg02.inscEstadual.PadRight(14, ' ') +
                            rg02.uf.PadRight(2, ' ') +
                            rg02.dtEmissao.PadRight(8, ' ') +
                            (rg02.serie.Equals("0") ? "" : rg02.serie).PadRight(2, ' ') +
                            rg02.nrNota.PadLeft(6, '0') +
                            rg02.nrCfop.PadRight(4, ' ') +
                            rg02.nrCfopComplemento.PadLeft(2, '0') +
                            Util.retiraPontoEvirgulaValor(rg02.qtdProduto).PadLeft(13, '0') +
                            Util.retiraPontoEvirgulaValor(rg02.vlTotalBaseCalcRet).PadLeft(13, '0') +
                            Util.retiraPontoEvirgulaValor(rg02.vlConfronto).PadLeft(13, '0') +
                            rg02.cdProduto.PadRight(14, ' ') +
                            rg02.chassi.PadRight(22, ' ') +
                            Util.retiraPontoEvirgulaValor(rg02.vlBaseCalcSubOp).PadLeft(13, '0')
                        );
                    }
                }

                #endregion "Reg 02"

                #region "Reg 03"
                // Groups the 03 rows by ReducaoZ and EquipamentoEcf and keeps only the key, so
                // each pair gives one master line. The query is deferred, so Count() and each
                // foreach below run it again over a new call to getListArquivoMagneticoReg03.
                var listArqMagReg03MestreAnaliticoGroup = from g in CalculoProdutoBll.getListArquivoMagneticoReg03()
                                                          group g by new {g.ReducaoZ, g.EquipamentoEcf} into i
                                                          select new ArquivoMagneticoReg03
                                                          {
                                                              ReducaoZ = i.Key.ReducaoZ,
                                                              EquipamentoEcf = i.Key.EquipamentoEcf
                                                          };

                // Sorted by emission date, then by PDV number.
                var listArqMagReg03MestreAnalitico = listArqMagReg03MestreAnaliticoGroup.OrderBy(x => x.ReducaoZ.DataEmissao)
                    .ThenBy(x => x.EquipamentoEcf.NumeroPdv);
                QuantidadeReg03MestreAnalitico = listArqMagReg03MestreAnalitico.Count();


                // For each pair and product, sums the quantity, the retained base and the
                // confronto value; two rows of 1.5 and 2 units for one product on the same
                // reduction give one 03P line with 3.5.
                var listArqMagReg03PGroup = from h in CalculoProdutoBll.getListArquivoMagneticoReg03()
                                       group h by new { h.ReducaoZ, h.EquipamentoEcf, h.CodigoProduto } into i
                                       select new ArquivoMagneticoReg03
                                       {
                                           ReducaoZ = i.Key.ReducaoZ,
                                           EquipamentoEcf = i.Key.EquipamentoEcf,
                                           CodigoProduto = i.Key.CodigoProduto,
                                           Quantidade = i.Sum(s => s.Quantidade),
                                           ValorBaseCalcRetencao = i.Sum(s => s.ValorBaseCalcRetencao),
                                           ValorConfronto = i.Sum(s => s.ValorConfronto)
                                       };

                var listArqMagReg03P = listArqMagReg03PGroup.OrderBy(x => x.ReducaoZ.DataEmissao)
                    .ThenBy(x => x.EquipamentoEcf.NumeroPdv);
                 
                QuantidadeReg03MovDiarioP = listArqMagReg03P.Count();

                if (listArqMagReg03P != null)
                {
                    // Each 03M line holds the date, a three-digit PDV number, and the serial
                    // padded to 15, where a serial longer than 15 keeps the text from index 5 on.
                    // Then come the cupom model, the start and end order numbers and the Z counter
                    // zero-filled to 6, and the opening and closing totalizers formatted N2 and
                    // zero-filled to 16.
                    foreach (ArquivoMagneticoReg03 rg03 in listArqMagReg03MestreAnalitico)
                    {
                        escreveArquivo("03M" + 
                                "" + rg03.ReducaoZ.DataEmissao.ToString("yyyyMMdd") + 
                                "" + rg03.EquipamentoEcf.NumeroPdv.ToString("000") + 
                                (rg03.EquipamentoEcf.NumeroFabricacao.Length > 15 ? rg03.EquipamentoEcf.NumeroFabricacao.Substring(5) : rg03.EquipamentoEcf.NumeroFabricacao).PadRight(15, ' ') + 
                                "" + rg03.EquipamentoEcf.ModeloCupomFiscal + 
                                "" + rg03.ReducaoZ.NumeroOrdemInicio.ToString("000000") + 
                                "" + rg03.ReducaoZ.NumeroOrdemFim.ToString("000000") + 
                                "" + rg03.ReducaoZ.NumeroContadorReducaoZ.ToString("000000") + 
                                "" + Util.retiraPontoEvirgulaValor(rg03.ReducaoZ.ValorTotalizadorDiaInicio.ToString("N2")).PadLeft(16, '0') + 
                                "" + Util.retiraPontoEvirgulaValor(rg03.ReducaoZ.ValorTotalizadorDiaFim.ToString("N2")).PadLeft(16, '0')
                            );
                    }
                    // Walks the same master groups a second time, so all 03A lines follow the 03M
                    // lines. The amount is the closing totalizer minus the opening one, so
                    // 1,500.00 minus 1,200.00 gives 300.00, written from its N2 text zero-filled
                    // to 12.
                    foreach (ArquivoMagneticoReg03 rg03 in listArqMagReg03MestreAnalitico)
                    {
                        escreveArquivo("03A" + 
                            "" + rg03.ReducaoZ.DataEmissao.ToString("yyyyMMdd") + 
                            "" + rg03.EquipamentoEcf.NumeroPdv.ToString("000") + 
                            "" + rg03.EquipamentoEcf.SituacaoTributariaAliquota.PadRight(4, ' ') + 
                            "" + Util.retiraPontoEvirgulaValor((rg03.ReducaoZ.ValorTotalizadorDiaFim - rg03.ReducaoZ.ValorTotalizadorDiaInicio).ToString("N2")).PadLeft(12, '0')
                        );
                    }

                    // 03P lines come last, with the quantity formatted N3 and both amounts N2,
                    // each zero-filled to 13.
                    foreach (ArquivoMagneticoReg03 rg03 in listArqMagReg03P)
                    {
                        escreveArquivo("03P" + 
                            "" + rg03.ReducaoZ.DataEmissao.ToString("yyyyMMdd") + 
                            "" + rg03.EquipamentoEcf.NumeroPdv.ToString("000") + 
                            "" + Util.retiraPontoEvirgulaValor(rg03.Quantidade.ToString("N3")).PadLeft(13, '0') + 
                            "" + Util.retiraPontoEvirgulaValor(rg03.ValorBaseCalcRetencao.ToString("N2")).PadLeft(13, '0') + 
                            "" + Util.retiraPontoEvirgulaValor(rg03.ValorConfronto.ToString("N2")).PadLeft(13, '0') + 
                            "" + rg03.CodigoProduto.PadRight(14, ' ')
                        );
                    }
                }
                #endregion "Reg 03"

                #region "Reg 04"
                // Record 04 describes each product: the code padded to 14, the description cut or
                // padded to 75 and then stripped of accents, and the unit padded to 3.
                foreach (Produto prod in CalculoProdutoBll.getListProsdutoSaldoEMovimento())
                {
                    escreveArquivo("04" + prod.Codigo.PadRight(14, ' ') +
                        Util.removeAcentos((prod.Descricao.Length > 75 ? prod.Descricao.Substring(0, 75) : prod.Descricao).PadRight(75, ' ')) +
                        prod.UnidadeMedida.PadRight(3, ' ')
                    );
                }
                #endregion
             
                #region "Reg 05"

                // Record 05 walks the same product list again, so records 04 and 05 have equal
                // counts; the ICMS rate is padded on the left with spaces to 4.
                foreach (Produto prod in CalculoProdutoBll.getListProsdutoSaldoEMovimento())
                {

                    escreveArquivo("05" + prod.Codigo.PadRight(14, ' ')
                                        + (PeriodoSelecionado.Ano.ToString() + PeriodoSelecionado.Mes.GetHashCode().ToString("00") + "01").PadRight(8, ' ')
                                        + Util.ultimoDiaMes(PeriodoSelecionado.Mes.GetHashCode(), PeriodoSelecionado.Ano).ToString("yyyyMMdd")
                                        + Util.retornaValorSemPontoeVirgula(prod.ValorAliquotaIcms).PadLeft(4, ' ')
                    );
                }

                #endregion

                #region "Reg 06"

                    // Record 06 holds the totals: 0601 is a fixed literal, and each later line is
                    // a count zero-filled to 14 digits.
                    escreveArquivo("060100000000000001");
                    // Counts every 02 line written above, balance and movement together.
                    escreveArquivo("0602" + Util.retiraPontoEvirgulaValor((CalculoProdutoBll.getListArquivoMagneticoReg02Saldo().Count + 
                        CalculoProdutoBll.getListArquivoMagneticoReg02().Count).ToString()).PadLeft(14, '0')
                        );
                    // Each master group wrote one 03M and one 03A, hence the doubling; 3 groups
                    // and 5 product groups give 11.
                    escreveArquivo("0603" + ((QuantidadeReg03MestreAnalitico * 2) + QuantidadeReg03MovDiarioP).ToString().PadLeft(14, '0'));
                    // 0604 and 0605 both take the product count, matching the lines in records 04
                    // and 05.
                    escreveArquivo("0604" + Util.retiraPontoEvirgulaValor((CalculoProdutoBll.getListProsdutoSaldoEMovimento().Count).ToString()).PadLeft(14, '0'));
                    escreveArquivo("0605" + Util.retiraPontoEvirgulaValor((CalculoProdutoBll.getListProsdutoSaldoEMovimento().Count).ToString()).PadLeft(14, '0'));

                    // The grand total is the sum of the counts above plus 6; 2 balance rows, 3
                    // movement rows, 4 products, 1 master group and 2 product groups give
                    // 2+3+4+4+4+6 = 23.
                    decimal numRegistros = 
                        CalculoProdutoBll.getListArquivoMagneticoReg02Saldo().Count + 
                        CalculoProdutoBll.getListArquivoMagneticoReg02().Count + 
                        CalculoProdutoBll.getListProsdutoSaldoEMovimento().Count + 
                        CalculoProdutoBll.getListProsdutoSaldoEMovimento().Count + 
                        ((QuantidadeReg03MestreAnalitico * 2) + QuantidadeReg03MovDiarioP) + 6;


                    escreveArquivo("0606" + Util.retiraPontoEvirgulaValor(numRegistros.ToString()).PadLeft(14, '0'));

                #endregion "Reg 06"

                    // Closing is the last step, so a failure before it leaves a partly written
                    // file.
                    fechaArquivo();

            }
            catch (Exception ex)
            {
                // On any failure the writer is disposed to release the file, and the error is
                // rethrown with only its message, which drops the original type and stack trace.
                if (arquivoMagnetico != null)
                {
                    arquivoMagnetico.Dispose();
                }
                throw new Exception(ex.Message);
            }
        }
    }
}

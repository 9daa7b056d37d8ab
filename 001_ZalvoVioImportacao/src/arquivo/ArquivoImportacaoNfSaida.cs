/*
 * Reads a fixed-width text file of outgoing invoice lines, checks each line against reference data
 * loaded first, and groups lines into invoice headers with items. ler calls preencheListas, parses
 * each non-blank line into an NfSaidaImportacao, and sorts the records by series, number and CNPJ
 * so that lines of one invoice sit together. It then walks the sorted list, opening a NotaSaida
 * when the key changes and closing it when the next record's key differs. Per-line results go to
 * the import lists and listRegIncorreto, finished headers to listaCorreta or listaIncorreta, and
 * the base-class counters are filled at the end. Error text, validity flags and the current header
 * carry over between iterations, so the order of steps inside the loop matters.
 */
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using ZalvoVioImportacao.abstracts;
using ZalvoVioImportacao.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalvoVioImportacao.arquivo
{
	public class ArquivoImportacaoNfSaida : ArquivoImportacao<NfSaidaImportacao, NotaSaida>
	{
		/// <summary>
		/// Invoices already stored for the month; a match on series, number, CNPJ and company turns
		/// the current invoice into an update.
		/// </summary>
		private List<NotaSaida> lstNfSaidaJaInclusoBD = new List<NotaSaida>();

		/// <summary>
		/// Items already stored for the month, used to detect a product already present on an
		/// existing invoice.
		/// </summary>
		private List<NotaSaidaItem> lstNfSaidaItensJaInclusoBD = new List<NotaSaidaItem>();

		/// <summary>
		/// Products matched by exact Codigo against the item's product code.
		/// </summary>
		private List<Produto> lstProdutosJaInclusoBD = new List<Produto>();

		/// <summary>
		/// Clients and suppliers matched by CNPJ, or by the all-zero CNPJ plus UF when the line has
		/// no usable CNPJ.
		/// </summary>
		private List<ForCli> lstForCliJaInclusoBD = new List<ForCli>();

		private List<Cfop> lstCfopJaInclusoBD = new List<Cfop>();

		private List<Uf> lstUfJaInclusoBD = new List<Uf>();

		private List<ReducaoZ> lsReducaoZsJaInclusoBD = new List<ReducaoZ>();

		/// <summary>
		/// Parsed records; replaced by a sorted copy once reading finishes.
		/// </summary>
		private List<NfSaidaImportacao> lstNfSaidaImportacao = new List<NfSaidaImportacao>();

		/// <summary>
		/// Output of Enum.TryParse on the species text; it becomes the enum's default value when
		/// parsing fails.
		/// </summary>
		private EnumEspecie especie;

		private NfSaidaImportacao nfSaidaImportacao;

		/// <summary>
		/// Record after the current one, used to decide whether the current invoice group ends
		/// here.
		/// </summary>
		private NfSaidaImportacao nfSaidaImportacaoProximo;

		/// <summary>
		/// Header being built; it lives across several records of the same group and collects their
		/// valid items.
		/// </summary>
		private NotaSaida nfSaida;

		private NotaSaidaItem nfSaidaItens;

		/// <summary>
		/// Loads the lookup lists. Products, clients, CFOPs, UFs and Z reductions are fetched with
		/// a null filter, while invoices and items use the month filter. Any failure is rethrown as
		/// a plain Exception carrying the full original text.
		/// </summary>
		private void preencheListas()
		{
			try
			{
				ProdutoBll produtoBll = new ProdutoBll();
				this.lstProdutosJaInclusoBD = produtoBll.Get(null);
				ForCliBll forCliBll = new ForCliBll();
				this.lstForCliJaInclusoBD = forCliBll.Get(null);
				CfopBll cfopBll = new CfopBll();
				this.lstCfopJaInclusoBD = cfopBll.Get(null);
				UfBll ufBll = new UfBll();
				this.lstUfJaInclusoBD = ufBll.Get(null);
				ReducaoZBll reducaoZBll = new ReducaoZBll();
				this.lsReducaoZsJaInclusoBD = reducaoZBll.Get(null);
				NfSaidaBll nfSaidaBll = new NfSaidaBll();
				NotaSaida notaSaida = new NotaSaida();
				notaSaida.filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Mes;
				this.lstNfSaidaJaInclusoBD = nfSaidaBll.Get(notaSaida);
				NfSaidaItensBll nfSaidaItensBll = new NfSaidaItensBll();
				NotaSaidaItem notaSaidaItem = new NotaSaidaItem();
				notaSaidaItem.NotaSaida.filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Mes;
				this.lstNfSaidaItensJaInclusoBD = nfSaidaItensBll.getListObjeto(notaSaidaItem);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.ToString());
			}
		}

		/// <summary>
		/// Parses, sorts and validates the whole file in one pass. preencheListas runs first
		/// because every later lookup searches those in-memory lists instead of the database.
		/// </summary>
		public override void ler(string nmArquivo)
		{
			this._arquivoFoiVerificado = EnumSimNao.Sim;
            this._nomeArquivo = nmArquivo;
			bool layoutEstendido = false;
			this.preencheListas();
			string linha = string.Empty;
			string erroNota = string.Empty;
			string erroItem = string.Empty;
			System.IO.StreamReader streamReader = new System.IO.StreamReader(nmArquivo);
			bool notaValida = true;
			bool notaJaExiste = false;
			bool notaValidaInicial = true;
			decimal valor;
			string nrNfAux = string.Empty;
			string serieAux = string.Empty;
			string cnpjAux = string.Empty;
			object objEncontrado = null;
			int idNf = 0;
			// linha starts as an empty string so the loop runs at least once, and it stops when
			// ReadLine returns null at end of file. Blank lines are skipped.
			while (linha != null)
			{
				// Keeps the Windows Forms UI responsive during long files.
				Application.DoEvents();
				this.nfSaidaImportacao = new NfSaidaImportacao();
				linha = streamReader.ReadLine();
				if (!string.IsNullOrEmpty(linha))
				{
					layoutEstendido = false;
					// Columns 78-79 hold the species code. A line longer than 79 characters with a
					// code other than "00" uses the 86-character layout, otherwise 78 is expected.
					// Example: an 86-character line with "65" there needs 86 and passes, while an
					// 80-character line with "00" is checked against 78 and fails.
					if (linha.Length > 79 && !linha.Substring(78, 2).Trim().Equals("00"))
					{
						layoutEstendido = true;
					}
					if (linha.Length != (layoutEstendido ? 86 : 78))
					{
						Util.msnErro(string.Concat(new string[]
						{
							"Arquivo em desacordo com o layout NF Saída !\nFoi encontrado uma linha do arquivo com o tamanho: ",
							linha.Length.ToString(),
							".\nO tamanho correto é ",
							(layoutEstendido ? 86 : 78).ToString(),
							"\nImpossivel continuar com a verificação do arquivo !\nSegue a baixo a linha encontrada: \n",
							linha
						}));
						// Stops reading at the first badly sized line; records parsed before it
						// are still validated below.
						break;
					}
					try
					{
						// Zero-based layout: CNPJ 0-13, series 14-15, number 16-21, day/month/year
						// 22-29, quantity 30-42, product 43-56, CFOP 57-60, complement 61-62, UF
						// 63-64, base value 65-77, species 78-79 and Z counter 80-85 in the
						// extended layout.
						this.nfSaidaImportacao.nrNota = linha.Substring(16, 6).Trim();
						this.nfSaidaImportacao.serie = linha.Substring(14, 2).Trim();
						this.nfSaidaImportacao.cnpjForCli = linha.Substring(0, 14).Trim();
						this.nfSaidaImportacao.diaEmissao = linha.Substring(22, 2).Trim();
						this.nfSaidaImportacao.mesEmissao = linha.Substring(24, 2).Trim();
						this.nfSaidaImportacao.anoEmissao = linha.Substring(26, 4).Trim();
						if (layoutEstendido)
						{
							this.nfSaidaImportacao.especie = linha.Substring(78, 2).Trim();
							this.nfSaidaImportacao.numeroContadorReducaoZ = linha.Substring(80, 6).Trim();
						}
						else
						{
							// The standard layout has no species or Z counter, so species is set
							// to "00" and the counter stays unset, which later becomes 0.
							this.nfSaidaImportacao.especie = "00";
						}
						this.nfSaidaImportacao.qtdProduto = linha.Substring(30, 13).Trim();
						this.nfSaidaImportacao.cdProduto = linha.Substring(43, 14).Trim();
						this.nfSaidaImportacao.nrCfop = linha.Substring(57, 4).Trim();
						this.nfSaidaImportacao.nrCfopComp = linha.Substring(61, 2).Trim();
						this.nfSaidaImportacao.uf = linha.Substring(63, 2).Trim();
						this.nfSaidaImportacao.vlBaseCalcSaida = linha.Substring(65, 13).Trim();
						this.nfSaidaImportacao.linhaOriginal = linha;
						this.lstNfSaidaImportacao.Add(this.nfSaidaImportacao);
					}
					catch (Exception ex)
					{
						throw new Exception(ex.ToString());
					}
				}
			}
			streamReader.Dispose();
			streamReader.Close();
			// OrderBy and ThenBy are stable, so lines of one invoice become adjacent and keep
			// their file order. Grouping below only works because equal keys are contiguous.
			this.lstNfSaidaImportacao = this.lstNfSaidaImportacao.OrderBy((NfSaidaImportacao cx) => cx.serie).ThenBy((NfSaidaImportacao cx) => cx.nrNota).ThenBy((NfSaidaImportacao cx) => cx.cnpjForCli).ToList<NfSaidaImportacao>();
			this.geraLogCadastro();
			for (int i = 0; i < this.lstNfSaidaImportacao.Count; i++)
			{
				Application.DoEvents();
				try
				{
					this.nfSaidaItens = new NotaSaidaItem();
					this.nfSaidaImportacao = new NfSaidaImportacao();
					this.nfSaidaImportacaoProximo = new NfSaidaImportacao();
					this.nfSaidaImportacao = this.lstNfSaidaImportacao[i];
					// The last record gets a lookahead with an empty key, so a group whose key is
					// not empty closes on it.
					if (i + 1 < this.lstNfSaidaImportacao.Count)
					{
						this.nfSaidaImportacaoProximo = this.lstNfSaidaImportacao[i + 1];
					}
					else
					{
						this.nfSaidaImportacaoProximo.serie = string.Empty;
						this.nfSaidaImportacaoProximo.nrNota = string.Empty;
						this.nfSaidaImportacaoProximo.cnpjForCli = string.Empty;
					}
					// A change of series, number or CNPJ starts a new header. Header checks run
					// once per group and build up erroNota.
					if (!this.nfSaidaImportacao.serie.Equals(serieAux) || !this.nfSaidaImportacao.nrNota.Equals(nrNfAux) || !this.nfSaidaImportacao.cnpjForCli.Equals(cnpjAux))
					{
						this.nfSaida = new NotaSaida();
						serieAux = this.nfSaidaImportacao.serie;
						nrNfAux = this.nfSaidaImportacao.nrNota;
						cnpjAux = this.nfSaidaImportacao.cnpjForCli;
						DateTime dataEmissao;
						// The date text is parsed with the current culture's rules, so how day and
						// month are read depends on the machine settings.
						if (!DateTime.TryParse(string.Concat(new string[]
						{
							this.nfSaidaImportacao.diaEmissao,
							"/",
							this.nfSaidaImportacao.mesEmissao,
							"/",
							this.nfSaidaImportacao.anoEmissao
						}), out dataEmissao))
						{
							notaValida = false;
							erroNota += "Data Emissão Inválida, ";
						}
						else
						{
							this.nfSaida.DataEmissao = dataEmissao;
							// Only invoices issued in the selected month and year are accepted.
							if (int.Parse(this.nfSaidaImportacao.mesEmissao) == PeriodoSelecionado.Mes.GetHashCode() && int.Parse(this.nfSaidaImportacao.anoEmissao) == PeriodoSelecionado.Ano)
							{
								// A 14-character CNPJ that is not all zeros must match a client
								// exactly. Otherwise the generic all-zero-CNPJ client registered
								// for the line's UF is used.
								if (!string.IsNullOrEmpty(this.nfSaidaImportacao.cnpjForCli) && !this.nfSaidaImportacao.cnpjForCli.Equals("00000000000000") && this.nfSaidaImportacao.cnpjForCli.Trim().Length == 14)
								{
									objEncontrado = null;
									objEncontrado = this.lstForCliJaInclusoBD.Find((ForCli x) => x.Cnpj == this.nfSaidaImportacao.cnpjForCli);
									if (objEncontrado == null)
									{
										notaValida = false;
										erroNota += "For/Cli não cadastrado, ";
									}
									else
									{
										this.nfSaida.ForCli.ForCliId = (objEncontrado as ForCli).ForCliId;
									}
								}
								else
								{
									if (!string.IsNullOrEmpty(this.nfSaidaImportacao.uf))
									{
										objEncontrado = null;
										objEncontrado = this.lstForCliJaInclusoBD.Find((ForCli x) => x.Cnpj.Equals("00000000000000") && x.Endereco.Municipio.Uf.Sigla.Equals(this.nfSaidaImportacao.uf));
										if (objEncontrado == null)
										{
											notaValida = false;
											erroNota += "For/Cli não cadastrado, ";
										}
										else
										{
											this.nfSaida.ForCli.ForCliId = (objEncontrado as ForCli).ForCliId;
										}
									}
									else
									{
										notaValida = false;
										erroNota += "CNPJ inválido, UF inválida, ";
									}
								}
							}
							else
							{
								notaValida = false;
								erroNota += "Mês/Ano fora do periodo, ";
							}
						}
						// An unparsable number is an error and stores 0, while an unparsable
						// series silently becomes 0.
						if (!decimal.TryParse(this.nfSaidaImportacao.nrNota, out valor))
						{
							notaValida = false;
							erroNota += "Nº NF inválido, ";
							this.nfSaida.NumeroNota = 0m;
						}
						else
						{
							this.nfSaida.NumeroNota = valor;
						}
						if (!decimal.TryParse(this.nfSaidaImportacao.serie, out valor))
						{
							this.nfSaida.Serie = 0m;
						}
						else
						{
							this.nfSaida.Serie = valor;
						}
						notaJaExiste = false;
						this.nfSaida.Update = EnumUpdate.Incluindo;
						// The same predicate is run by Exists and then by Find. The stored id goes
						// to idNf for the items, while the header's own NotaSaidaId is reset to 0
						// below.
						if (this.lstNfSaidaJaInclusoBD.Exists((NotaSaida x) => x.Serie == this.nfSaida.Serie && x.NumeroNota == this.nfSaida.NumeroNota && x.ForCli.Cnpj.Equals(this.nfSaidaImportacao.cnpjForCli) && x.EmpresaId == PeriodoSelecionado.EmpresaId))
						{
							idNf = this.lstNfSaidaJaInclusoBD.Find((NotaSaida x) => x.Serie == this.nfSaida.Serie && x.NumeroNota == this.nfSaida.NumeroNota && x.ForCli.Cnpj.Equals(this.nfSaidaImportacao.cnpjForCli) && x.EmpresaId == PeriodoSelecionado.EmpresaId).NotaSaidaId;
							this.nfSaidaItens.NotaSaida.NotaSaidaId = idNf;
							notaJaExiste = true;
							this.nfSaida.Update = EnumUpdate.Alterando;
						}
						// Snapshot of header validity, restored for every item of the group so a
						// per-item "already imported" flag does not carry to the next item.
						notaValidaInicial = notaValida;
						this.nfSaida.NotaSaidaId = 0;
						this.nfSaida.EmpresaId = PeriodoSelecionado.EmpresaId;
						this.nfSaida.NumeroLogCadastro = this.getLogCadastro();
						this.nfSaida.ReducaoZ.NumeroContadorReducaoZ = (string.IsNullOrEmpty(this.nfSaidaImportacao.numeroContadorReducaoZ) ? 0 : int.Parse(this.nfSaidaImportacao.numeroContadorReducaoZ));
						// Numeric strings such as "00" parse to the enum value with that number.
						Enum.TryParse<EnumEspecie>(this.nfSaidaImportacao.especie, out this.especie);
						this.nfSaida.Especie = this.especie;
						if (!string.IsNullOrEmpty(erroNota))
						{
							erroNota = erroNota.Substring(0, erroNota.Length - 2);
						}
						// ECF invoices must point to a known Z reduction counter. When none is
						// found, the invoice is invalid and its number is zeroed.
						if (this.especie == EnumEspecie.ECF)
						{
							ReducaoZ reducaoZ = this.lsReducaoZsJaInclusoBD.Find((ReducaoZ x) => x.NumeroContadorReducaoZ == this.nfSaida.ReducaoZ.NumeroContadorReducaoZ);
							if (reducaoZ == null)
							{
								notaValida = false;
								erroNota += "Redução Z não cadastrada, ";
								notaValidaInicial = false;
								this.nfSaida.NumeroNota = 0m;
							}
							else
							{
								this.nfSaida.ReducaoZ = reducaoZ;
							}
						}
					}
					bool itemValido = true;
					notaValida = notaValidaInicial;
					// Quantity has three implied decimals: "0000000001500" gives 1500 / 1000 =
					// 1.5. Zero, negative or unparsable values give 0 and an item error.
					if (decimal.TryParse(this.nfSaidaImportacao.qtdProduto, out valor))
					{
						if (valor > 0m)
						{
							this.nfSaidaItens.QuantidadeProduto = valor / 1000m;
						}
						else
						{
							this.nfSaidaItens.QuantidadeProduto = 0m;
							itemValido = false;
							erroItem += "Qtd Produto Inválida, ";
						}
					}
					else
					{
						this.nfSaidaItens.QuantidadeProduto = 0m;
						itemValido = false;
						erroItem += "Qtd Produto Inválida, ";
					}
					objEncontrado = null;
					objEncontrado = this.lstProdutosJaInclusoBD.Find((Produto x) => x.Codigo == this.nfSaidaImportacao.cdProduto);
					if (objEncontrado == null)
					{
						itemValido = false;
						erroItem += "Produto não cadastrado, ";
					}
					else
					{
						this.nfSaidaItens.Produto.ProdutoId = (objEncontrado as Produto).ProdutoId;
					}
					// An unparsable CFOP or complement is replaced by "0" so the int.Parse calls
					// in the lookup below can run.
					if (!decimal.TryParse(this.nfSaidaImportacao.nrCfop, out valor))
					{
						this.nfSaidaImportacao.nrCfop = "0";
						this.nfSaidaItens.Cfop.NumeroCfop = 0;
					}
					if (!decimal.TryParse(this.nfSaidaImportacao.nrCfopComp, out valor))
					{
						this.nfSaidaImportacao.nrCfopComp = "0";
						this.nfSaidaItens.Cfop.NumeroCfopComplemento = 0;
					}
					objEncontrado = null;
					objEncontrado = this.lstCfopJaInclusoBD.Find((Cfop x) => x.NumeroCfop == int.Parse(this.nfSaidaImportacao.nrCfop) && x.NumeroCfopComplemento == int.Parse(this.nfSaidaImportacao.nrCfopComp));
					if (objEncontrado == null)
					{
						itemValido = false;
						erroItem += "CFOP não cadastrado, ";
					}
					else
					{
						this.nfSaidaItens.Cfop.CfopId = (objEncontrado as Cfop).CfopId;
					}
					// For an invoice already in the database, a valid item whose product is
					// already on it, or any item with errors, is marked "NF já importada". A new
					// product is attached to the existing id. erroNota is overwritten here rather
					// than appended to.
					if (notaJaExiste)
					{
						if (string.IsNullOrEmpty(erroItem))
						{
							if (this.lstNfSaidaItensJaInclusoBD.Exists((NotaSaidaItem x) => x.Produto.Codigo == this.nfSaidaImportacao.cdProduto && x.NotaSaida.NotaSaidaId == idNf))
							{
								notaValida = false;
								erroNota = "NF já importada, ";
							}
							else
							{
								this.nfSaidaItens.NotaSaida.NotaSaidaId = idNf;
								erroNota = "";
							}
						}
						else
						{
							notaValida = false;
							erroNota = "NF já importada, ";
						}
						if (!string.IsNullOrEmpty(erroNota))
						{
							erroNota = erroNota.Substring(0, erroNota.Length - 2);
						}
					}
					// The base value has two implied decimals: "0000000012345" gives 123.45. A
					// zero or unparsable value is an error only for the six CFOPs listed.
					if (decimal.TryParse(this.nfSaidaImportacao.vlBaseCalcSaida, out valor))
					{
						if (valor > 0m)
						{
							this.nfSaidaItens.ValorBaseCalculoSaida = valor / 100m;
						}
						else
						{
							this.nfSaidaItens.ValorBaseCalculoSaida = 0m;
							if (this.nfSaidaImportacao.nrCfop.Equals("5411") || this.nfSaidaImportacao.nrCfop.Equals("5661") || this.nfSaidaImportacao.nrCfop.Equals("5662") || this.nfSaidaImportacao.nrCfop.Equals("6411") || this.nfSaidaImportacao.nrCfop.Equals("6661") || this.nfSaidaImportacao.nrCfop.Equals("6662"))
							{
								itemValido = false;
								erroItem += "Vl Base Saída Inválida, ";
							}
						}
					}
					else
					{
						this.nfSaidaItens.ValorBaseCalculoSaida = 0m;
						if (this.nfSaidaImportacao.nrCfop.Equals("5411") || this.nfSaidaImportacao.nrCfop.Equals("5661") || this.nfSaidaImportacao.nrCfop.Equals("5662") || this.nfSaidaImportacao.nrCfop.Equals("6411") || this.nfSaidaImportacao.nrCfop.Equals("6661") || this.nfSaidaImportacao.nrCfop.Equals("6662"))
						{
							itemValido = false;
							erroItem += "Vl Base Saída Inválida, ";
						}
					}
					if (!string.IsNullOrEmpty(erroItem))
					{
						erroItem = erroItem.Substring(0, erroItem.Length - 2);
					}
					// The invoice errors come first, then the item errors, joined by ", " only
					// when item errors exist.
					this.nfSaidaImportacao.mensagemErro = erroNota + ((!string.IsNullOrEmpty(erroItem)) ? ", " : "") + erroItem;
					// Only a record that passes both invoice and item checks adds its item to the
					// header. Rejected records keep the raw line plus the message in
					// listRegIncorreto and lose linhaOriginal.
					if (notaValida && itemValido)
					{
						this.nfSaida.Itens.Add(this.nfSaidaItens);
						this.listaCorretaImportacao.Add(this.nfSaidaImportacao);
					}
					else
					{
						this.listRegIncorreto.Add(this.nfSaidaImportacao.linhaOriginal + ", Erro.: " + this.nfSaidaImportacao.mensagemErro);
						this.nfSaidaImportacao.linhaOriginal = string.Empty;
						this.listaIncorretaImportacao.Add(this.nfSaidaImportacao);
					}
					// Item errors reset per record, while invoice errors last until the group
					// closes.
					erroItem = string.Empty;
					// At the group's last record the header is filed. It counts as correct when
					// valid or updating an existing invoice and holding at least one item.
					// notaValida here is the last item's value.
					if (!this.nfSaidaImportacao.serie.Equals(this.nfSaidaImportacaoProximo.serie) || !this.nfSaidaImportacao.nrNota.Equals(this.nfSaidaImportacaoProximo.nrNota) || !this.nfSaidaImportacao.cnpjForCli.Equals(this.nfSaidaImportacaoProximo.cnpjForCli))
					{
						if (notaValida || this.nfSaida.Update == EnumUpdate.Alterando)
						{
							if (this.nfSaida.Itens.Count > 0)
							{
								this.listaCorreta.Add(this.nfSaida);
							}
							else
							{
								this.listaIncorreta.Add(this.nfSaida);
							}
						}
						else
						{
							this.listaIncorreta.Add(this.nfSaida);
						}
						erroNota = string.Empty;
						notaValida = true;
					}
				}
				catch (Exception ex)
				{
					throw new Exception("Erro na linha: " + linha + " " + ex.ToString());
				}
			}
			// Verified and correct/incorrect counts are per line, while
			// _qtdRegIncorretosMaisImporta counts rejected invoice headers.
			this._qtdRegVerificados = this.listaCorretaImportacao.Count + this.listaIncorretaImportacao.Count;
			this._qtdRegCorretos = this.listaCorretaImportacao.Count;
			this._qtdRegIncorretos = this.listaIncorretaImportacao.Count;
			this._qtdRegIncorretosMaisImporta = this.listaIncorreta.Count;
			this._arquivoFoiVerificado = EnumSimNao.Nao;
		}
	}
}

using ZalvoVio.enumerators;
using System;
using System.Collections.Generic;

namespace ZalvoVioImportacao.abstracts
{
    /// <summary>
    /// Base for one kind of import file. T is the record type kept for import and TT is the record
    /// type kept for display, each split into correct and incorrect lists.
    /// </summary>
    public abstract class ArquivoImportacao<T, TT>
    {
        protected List<T> listaCorretaImportacao = new List<T>();
        protected List<T> listaIncorretaImportacao = new List<T>();
        protected List<TT> listaCorreta = new List<TT>();
        protected List<TT> listaIncorreta = new List<TT>();
        /// <summary>
        /// Error report lines, which gerarArquivoTextoComErros sorts and writes out.
        /// </summary>
        protected List<string> listRegIncorreto = new List<string>();

        protected string _nomeArquivo = null;
        protected int _qtdRegVerificados = 0;
        protected int _qtdRegCorretos = 0;
        protected int _qtdRegIncorretos = 0;
        /// <summary>
        /// These two counters are kept apart from the plain correct and incorrect totals, so a
        /// record can be counted as incorrect yet imported, or as correct yet not imported.
        /// </summary>
        protected int _qtdRegIncorretosMaisImporta = 0;
        protected int _qtdRegCorretoMasNaoImporta = 0;
        //enumerador para saber se o arquivo foi verificado
        protected EnumSimNao _arquivoFoiVerificado;

        /// <summary>
        /// Marks whether the current file has been checked.
        /// </summary>
        public EnumSimNao arquivoFoiVerificado
        {
            get { return _arquivoFoiVerificado; }
            set { _arquivoFoiVerificado = value; }
        }

        /// <summary>
        /// Metodo abstrado para forçar a implementação do metodo  "ler" dos 
        /// arquivos referenetes as classes que herdarão.
        /// </summary>
        /// <param name="nmArquivo"></param>
        public abstract void ler(String nmArquivo);


        /// <summary>
        /// Retorna o nome do arquivo
        /// </summary>
        public string nomeArquivo
        {
            get { return _nomeArquivo; }
        }
        /// <summary>
        /// Informa a quantidade de registros verificados
        /// </summary>
        public int qtdRegistrosVerificados
        {
            // The setter is public so callers can reset or adjust the total between files.
            get { return _qtdRegVerificados; }
            set { _qtdRegVerificados = value; }
        }
        /// <summary>
        /// Informa a quantidade de registros corretos
        /// </summary>
        public int qtdRegistrosCorretos
        {
            get { return _qtdRegCorretos; }
        }

        /// <summary>
        /// Informa a quantidade de registros incorretos
        /// </summary>
        public int qtdRegistrosIncorretos
        {
            get { return _qtdRegIncorretos; }
        }

        public int qtdRegistrosIncorretosMaisImporta
        {
            get { return _qtdRegIncorretosMaisImporta; }
        }

        public int qtdRegistrosCorretosMaisNaoImporta
        {
            get { return _qtdRegCorretoMasNaoImporta; }
        }



        /// <summary>
        /// Retorna a lista dos registros corretos para importação
        /// </summary>
        /// <returns></returns>
        public virtual List<T> getListaCorretaImportacao()
        {
            return listaCorretaImportacao;
        }

        public virtual List<T> getListaIncorretaImportacao()
        {
            return listaIncorretaImportacao;
        }

        public virtual List<TT> getListaCorreta()
        {
            return listaCorreta;
        }

        public virtual List<TT> getListaIncorreta()
        {
            return listaIncorreta;
        }

        /// <summary>
        /// Limpa a lista de registros corretos e zera a quantidade de registros corretos
        /// </summary>
        public virtual void limpaListaCorreta()
        {
            listaCorretaImportacao.Clear();
            listaCorreta.Clear();
            _qtdRegCorretos = 0;
            _qtdRegCorretoMasNaoImporta = 0;
        }


        /// <summary>
        /// Limpa a lista de registros incorretos e zera a quantidade de registros incorretos.
        /// </summary>
        public virtual void limpaListaIncorreta()
        {
            listaIncorretaImportacao.Clear();
            listaIncorreta.Clear();
            _qtdRegIncorretos = 0;
            _qtdRegIncorretosMaisImporta = 0;
        }

        /// <summary>
        /// Starts a new import batch in LogCadastroBll. getLogCadastro then returns that batch
        /// number, so call this before salvarLog.
        /// </summary>
        protected void geraLogCadastro()
        {
            ZalvoVio.bll.LogCadastroBll.geraLoteImportacao();
        }

        public string getLogCadastro()
        {
            return ZalvoVio.bll.LogCadastroBll.getLoteImportacao();
        }



        /// <summary>
        /// Writes one log row from the current counters, so call it after reading and counting are
        /// done. The row is tied to the selected period, the selected company and the logged-in
        /// user.
        /// </summary>
        public void salvarLog(ZalvoVio.enumerators.EnumTipoImportacao tipoImportacao)
        {

            ZalvoVio.bll.LogCadastroBll log = new ZalvoVio.bll.LogCadastroBll();
            ZalvoVio.model.LogCadastro logCadastro = new ZalvoVio.model.LogCadastro();


            try
            {

                logCadastro.TipoImportacao = tipoImportacao;
                // The date is stored without its time. The time goes in a separate field as
                // "HH:mm", for example 09:05.
                logCadastro.DataImportacao = DateTime.Now.Date;
                logCadastro.HoraImportacao = string.Format("{0}:{1}", DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"));
                logCadastro.NomeArquivo = _nomeArquivo;
                logCadastro.QuantidadeRegistroTotal = _qtdRegVerificados;
                logCadastro.QuantidadeRegistrosCorretos = _qtdRegCorretos;
                logCadastro.QuantidadeRegistrosIncorretos = _qtdRegIncorretos;
                // This is the batch number from the last geraLogCadastro call.
                logCadastro.NumeroLog = getLogCadastro();
                logCadastro.AnoMesReferencia = ZalvoVio.entity.PeriodoSelecionado.AnoMesReferencia;
                logCadastro.EmpresaId = ZalvoVio.entity.PeriodoSelecionado.EmpresaId;
                // Sets a field on the UsuarioImportacao object that already exists on the new log,
                // rather than assigning a new one.
                logCadastro.UsuarioImportacao.UsuarioId= ZalvoVio.bll.UsuarioBll.getUsuarioLogado().UsuarioId; 
                logCadastro.TipoCadastro= ZalvoVio.enumerators.EnumTipoCadastro.Importacao; 


                log.insert(logCadastro);


            }
            catch (Exception)
            {
                throw;

            }
        }

        /// <summary>
        /// Método responsável por verificar se existe ou nao log de importação
        /// para o mês e ano selecionado. se existir retonra o o log de importaçao
        /// </summary>
        /// <param name="tipoImportacao"> </param>
        public ZalvoVio.model.LogCadastro existeLog(ZalvoVio.enumerators.EnumTipoImportacao tipoImportacao)
        {

            ZalvoVio.bll.LogCadastroBll log = new ZalvoVio.bll.LogCadastroBll();
            ZalvoVio.model.LogCadastro logCadastro = new ZalvoVio.model.LogCadastro();

            try
            {
                // GetHashCode on an enum returns its underlying integer, so this passes the month
                // as a number.
                logCadastro = log.existeLog(ZalvoVio.entity.PeriodoSelecionado.Mes.GetHashCode(), ZalvoVio.entity.PeriodoSelecionado.Ano, tipoImportacao);

            }
            catch (Exception bm)
            {
                ZalvoVio.entity.Util.msnErro(bm.ToString());
            }

            return logCadastro;
        }


        public void gerarArquivoTextoComErros(String fileName)
        {
            // Cria o arquivo texto para escrita
            try
            {
                // With no error lines, no file is created or overwritten.
                if (listRegIncorreto.Count > 0)
                {
                    // CreateText truncates any existing file with this name.
                    System.IO.TextWriter writer = System.IO.File.CreateText(fileName);
                    // Escreve no arquivo
                    int iIndex = listRegIncorreto[0].IndexOf("Erro.:");
                    // Sorts the shared list in place, so the stored order changes for later
                    // callers too.
                    listRegIncorreto.Sort();
                    for (int i = 0; i < listRegIncorreto.Count; i++)
                    {
                        writer.WriteLine(listRegIncorreto[i].ToString());
                    }


                    // Limpa o buffer
                    writer.Flush();


                    // Fecha o arquivo texto
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}

/*
 * Base business-layer class for a registration entity T. Subclasses supply validation, save,
 * delete and lookup, and this class adds two helpers that write to the registration log.
 * IncluirLogManual inserts one log entry for a single manually entered record. The entry carries
 * the subclass's enumTipoImportacao, the logged-in user, and the selected company and period.
 * AtualizarExclusaoManual loads the entity through the subclass's GetById and reads its
 * NumeroLogCadastro. It then marks the first matching log entry that is not cancelled as
 * cancelled, stamping the deletion time and user. Both helpers rethrow any failure as a plain
 * Exception whose message holds the original exception's full text.
 */
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ZalvoVio.abstracts
{
    public abstract class AbstractBllCadastroPadrao<T>
    {
        /// <summary>
        /// Import kind stamped on each manual log entry; subclasses must set it, because unset it
        /// stays 0, which matches no named EnumTipoImportacao member.
        /// </summary>
        protected EnumTipoImportacao enumTipoImportacao;

        protected abstract void ConsistenciaInsert(T obj);
        protected abstract void ConsistenciaUpdate(T obj);
        public abstract void Salvar(T obj);
        public abstract void Excluir(int idObj);
        public abstract T GetById(int idObj);
        public abstract List<T> Get(T obj);

        public void IncluirLogManual()
        {
            try
            {
                LogCadastroBll logCadastroBll = new LogCadastroBll();

                // The counts are fixed at 1 total, 1 correct and 0 incorrect, since a manual entry
                // covers one record. The time is built as two-digit hour and minute, so 9:05
                // becomes "09:05". The nested UsuarioImportacao initializer assigns into an
                // existing object, so LogCadastro's constructor must have created it or this
                // throws NullReferenceException.
                LogCadastro logCadastro = new LogCadastro()
                {
                    DataImportacao = DateTime.Now.Date,
                    HoraImportacao = string.Format("{0}:{1}", DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00")),
                    NomeArquivo = "manual",
                    QuantidadeRegistroTotal = 1,
                    QuantidadeRegistrosCorretos = 1,
                    QuantidadeRegistrosIncorretos = 0,
                    TipoImportacao = this.enumTipoImportacao,
                    NumeroLog = LogCadastroBll.getLoteImportacao(),
                    EmpresaId = PeriodoSelecionado.EmpresaId,
                    UsuarioImportacao = { UsuarioId = UsuarioBll.getUsuarioLogado().UsuarioId },
                    AnoMesReferencia = PeriodoSelecionado.AnoMesReferencia,
                    TipoCadastro = EnumTipoCadastro.Manual
                };

                logCadastroBll.insert(logCadastro);
            }
            catch (SqlException ex)
            {
                // Both catch blocks wrap the same way, so callers see only Exception and lose the
                // original type, though its text and stack trace stay in the message.
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        public void AtualizarExclusaoManual(int idObj)
        {
            try
            {
                LogCadastroBll logCadastroBll = new LogCadastroBll();
                LogCadastro logCadastro = new LogCadastro();
                // This dispatches to the subclass's GetById, so the subclass lookup must succeed
                // for the id being deleted.
                object ObjDb = GetById(idObj);
                // The dynamic cast requires the entity returned by GetById to expose a string
                // NumeroLogCadastro member; otherwise it throws at runtime.
                logCadastro.NumeroLog = (string)((dynamic)ObjDb).NumeroLogCadastro;
                logCadastro.EstaCancelado = EnumSimNao.Nao;
                // The query is built from the log number plus EstaCancelado = Nao. If nothing
                // matches, the method returns without any change.
                List<LogCadastro> lstRetorno = logCadastroBll.getListObjeto(logCadastro);
                if (lstRetorno.Count > 0)
                {
                    // Only the first returned entry is cancelled; any further matches are left as
                    // they are.
                    logCadastro = lstRetorno[0];
                    logCadastro.DataExclusao = DateTime.Now.Date;
                    logCadastro.HoraExclusao = string.Format("{0}:{1}", DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"));
                    logCadastro.MotivoExclusao = "manual";
                    // This assumes the fetched entry already holds a UsuarioExclusao object to
                    // write into.
                    logCadastro.UsuarioExclusao.UsuarioId = UsuarioBll.getUsuarioLogado().UsuarioId;
                    logCadastro.EstaCancelado = EnumSimNao.Sim;
                    logCadastroBll.atualizaExclusao(logCadastro);
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
    }
}

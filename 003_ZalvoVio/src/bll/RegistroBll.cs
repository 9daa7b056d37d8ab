/*
 * Registration logic: reads the single Registro record through RegistroDao, validates and updates
 * its key, enforces a demo-mode record limit, and decides whether the selected period lies outside
 * the registration's validity window. Other business classes call registroDemo before writing.
 * registroVencido depends on validaChave accepting the decrypted key first.
 */
using ZalvoVio.dao;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;
using ZalvoVio.typeSped;
using System;


namespace ZalvoVio.bll
{
    public class RegistroBll : IDisposable
    {
        private RegistroDao registroDao;
        private NotaEntradaDao nfEntradaDao;
        private NotaSaidaDao nfSaidaDao;

        public RegistroBll()
        {
            this.registroDao = new dao.RegistroDao();
            this.nfEntradaDao = new dao.NotaEntradaDao();
            this.nfSaidaDao = new dao.NotaSaidaDao();
        }

        /// <summary>
        /// The only rule is a non-empty ChaveDescriptografada. The result goes into the shared
        /// RetornaInconsistencia state, which salvar reads right after.
        /// </summary>
        protected void consistenciaUpdate(Registro obj)
        {
            RetornaInconsistencia.iniciaVariaveis();
            try
            {
                if (String.IsNullOrEmpty(obj.ChaveDescriptografada))
                {
                    RetornaInconsistencia.retorno = false;
                    RetornaInconsistencia.mensagem = "CHAVE" + Util.msnConsistenciaCampoBranco;
                    RetornaInconsistencia.nomeControl = "chave";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// When the key is empty the update is skipped without an exception, and the caller finds
        /// the reason in RetornaInconsistencia.
        /// </summary>
        public void salvar(Registro obj)
        {
            try
            {
                consistenciaUpdate(obj);
                if (RetornaInconsistencia.retorno)
                {
                    registroDao.Update(obj);
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new Exception(e.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        public Registro getObjeto()
        {
            try
            {
                return registroDao.getObjeto();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Not wrapped in try, so dao errors come out here unchanged.
        /// </summary>
        public EnumSimNao getRegistroDemo()
        {
            return registroDao.getObjeto().Demo;
        }


        /// <summary>
        /// The first eight characters of the decrypted key form two pairs of two-character parts,
        /// each placed after a fixed day "01" and tested as a date; for example, parts "03" and
        /// "25" give "01/03/25". Each getObjeto call reads the record again. Any failure, including
        /// a key shorter than eight characters, becomes the same "Registro inválido!" exception, so
        /// the method either returns true or throws.
        /// </summary>
        private bool validaChave()
        {
            try
            {
                if (!Util.isDate("01/" + this.getObjeto().ChaveDescriptografada.Substring(0, 2) + "/" + this.getObjeto().ChaveDescriptografada.Substring(2, 2)))
                {
                    throw new Exception("Registro inválido!");
                }
                if (!Util.isDate("01/" + this.getObjeto().ChaveDescriptografada.Substring(4, 2) + "/" + this.getObjeto().ChaveDescriptografada.Substring(6, 2)))
                {
                    throw new Exception("Registro inválido!");
                }
                return true;
            }
            catch (Exception)
            {
                throw new Exception("Registro inválido!");
            }
        }

        /// <summary>
        /// Applies only when Demo is Sim. It counts incoming and outgoing notes under the year
        /// period filter and throws once either count reaches 30; for example, 29 existing incoming
        /// notes still pass. It returns true whenever it does not throw.
        /// </summary>
        public bool registroDemo()
        {
            if (this.getRegistroDemo() == EnumSimNao.Sim)
            {
                NotaEntrada nfEntrada = new NotaEntrada();
                nfEntrada.filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Ano;

                if (this.nfEntradaDao.Get(nfEntrada).Count >= 30)
                {
                    throw new Exception("Sistema DEMO, não pode incluir e nem alterar mais registros");
                }

                NotaSaida nfSaida = new NotaSaida();
                nfSaida.filtroPeriodoPesquisa = EnumFiltroPeriodoPesquisa.Ano;
                if (this.nfSaidaDao.Get(nfSaida).Count >= 30)
                {
                    throw new Exception("Sistema DEMO, não pode incluir e nem alterar mais registros");
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the last day of the selected reference period falls before
        /// DataVctoInicial or after DataVencimentoFinal. A date equal to either bound counts as
        /// inside. An invalid key throws from validaChave and is rewrapped below.
        /// </summary>
        public bool registroVencido()
        {
            try
            {
                if (this.validaChave())
                {
                    if (PeriodoSelecionado.UltimoDiaReferencia < this.getObjeto().DataVctoInicial || PeriodoSelecionado.UltimoDiaReferencia > this.getObjeto().DataVencimentoFinal)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            
        }
        /// <summary>
        /// Releases the three daos created in the constructor.
        /// </summary>
        public void Dispose()
        {
            registroDao.Dispose();
            nfEntradaDao.Dispose();
            nfSaidaDao.Dispose();
        }
    }
}

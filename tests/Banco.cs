/*
 * Helpers the tests share to set up the database state the program expects: a logged-in user, a
 * released company chosen as the period, and products, CFOPs and the DIVERSOS customer fetched by
 * key. Each finder searches first and saves only when nothing is found, so repeated runs reuse
 * rows already in the test database. After a save, it asserts on RetornaInconsistencia and reads
 * the row back to get its generated id. Parallel runs are off because every test goes through the
 * static PeriodoSelecionado and the logged-in user.
 */
using System;
using System.Linq;
using Xunit;
using ZalvoVio.bll;
using ZalvoVio.entity;
using ZalvoVio.enumerators;
using ZalvoVio.model;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The test database as the program uses it: the first user logged in, and one released
    /// company chosen with the current month as the period.
    /// </summary>
    public static class Banco
    {
        /// <summary>
        /// Cached for the whole test run; 0 means Prepara has not created or found the company yet.
        /// </summary>
        public static int EmpresaId;

        public static Empresa NovaEmpresa(string cnpj)
        {
            Empresa empresa = new Empresa();
            empresa.RazaoSocial = "EMPRESA " + cnpj;
            empresa.Cnpj = cnpj;
            empresa.InscricaoEstadual = "110042490114";
            empresa.Cnae = 4711302;
            empresa.DataCadastro = DateTime.Now.Date;
            empresa.Endereco.Logradouro = "RUA A";
            empresa.Endereco.Numero = "10";
            empresa.Endereco.Bairro = "CENTRO";
            empresa.Endereco.Cep = "01001000";
            empresa.Endereco.Municipio.NomeMunicipio = "SAO PAULO";
            empresa.Endereco.Municipio.Uf.Sigla = "SP";
            empresa.NomeResponsavel = "RESPONSAVEL";
            empresa.AdotaLei = EnumSimNao.Nao;
            return empresa;
        }

        /// <summary>
        /// Logs in as the first user and selects the shared company, creating and releasing it
        /// the first time.
        /// </summary>
        public static void Prepara()
        {
            Assert.True(UsuarioBll.logaUsuario("admin", "admin"));
            if (EmpresaId == 0)
                EmpresaId = EmpresaLiberada("11222333000181").EmpresaId;
            SelecionaPeriodo(EmpresaId, DateTime.Now.Month, DateTime.Now.Year);
        }

        /// <summary>
        /// The company of the CNPJ, saved the first time (it starts locked) and released by the
        /// program's own release.
        /// </summary>
        public static Empresa EmpresaLiberada(string cnpj)
        {
            EmpresaBll empresaBll = new EmpresaBll();
            // SingleOrDefault throws if more than one company matches the CNPJ filter.
            Empresa empresa = empresaBll.Get(new Empresa() { Cnpj = cnpj }).SingleOrDefault();
            if (empresa == null)
            {
                empresaBll.Salvar(NovaEmpresa(cnpj));
                // Salvar reports through the static RetornaInconsistencia, so a failed save stops
                // the test with the program's own message.
                Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
                // Read back because the saved object is not used to learn the generated EmpresaId.
                empresa = empresaBll.Get(new Empresa() { Cnpj = cnpj }).Single();
            }
            // Runs on every call, not only after creating, so a company left locked by an earlier
            // run is released too.
            empresaBll.desbloqueiaCnpj(empresa.EmpresaId);
            return empresa;
        }

        /// <summary>
        /// Writes PeriodoSelecionado directly, skipping FrmMain's lock and registration checks and
        /// the period file; StatusCnpj is copied exactly as stored.
        /// </summary>
        public static void SelecionaPeriodo(int empresaId, int mes, int ano)
        {
            Empresa empresa = new EmpresaBll().GetById(empresaId);
            PeriodoSelecionado.EmpresaId = empresa.EmpresaId;
            PeriodoSelecionado.RazaoSocialEmpresa = empresa.RazaoSocial;
            PeriodoSelecionado.CnpjEmpresa = empresa.Cnpj;
            PeriodoSelecionado.InscricaoEstadualEmpresa = empresa.InscricaoEstadual;
            PeriodoSelecionado.StatusCnpj = empresa.StatusCnpj;
            PeriodoSelecionado.Mes = (EnumMes)mes;
            PeriodoSelecionado.Ano = ano;
        }

        public static Produto Produto(string codigo)
        {
            ProdutoBll produtoBll = new ProdutoBll();
            Produto produto = produtoBll.getObjeto(codigo);
            if (produto == null)
            {
                // EmpresaId comes from PeriodoSelecionado, so Prepara must run first. The ICMS
                // rate "18,00" is parsed with the current culture and reads as 18 only where ','
                // is the decimal separator.
                produto = new Produto()
                {
                    Codigo = codigo,
                    Descricao = "PRODUTO " + codigo,
                    EmpresaId = PeriodoSelecionado.EmpresaId,
                    UnidadeMedida = "UN",
                    ValorAliquotaIcms = decimal.Parse("18,00"),
                    Ncm = 12345678,
                    DataInicialSt = new DateTime(2008, 4, 1),
                    DataFinalSt = new DateTime(2099, 12, 31),
                    DataInicialAliq = new DateTime(2008, 4, 1),
                    DataFinalAliq = new DateTime(2099, 12, 31)
                };
                produtoBll.Salvar(produto);
                Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
                produto = produtoBll.getObjeto(codigo);
            }
            return produto;
        }

        public static Cfop Cfop(int numero, short coluna)
        {
            CfopBll cfopBll = new CfopBll();
            // The number is compared again after the filtered Get, so only an exact match is
            // reused.
            Cfop cfop = cfopBll.Get(new Cfop() { NumeroCfop = numero }).FirstOrDefault(x => x.NumeroCfop == numero);
            if (cfop == null)
            {
                cfop = new Cfop() { NumeroCfop = numero, Descricao = "CFOP " + numero };
                // The column applies only to a newly created CFOP; an existing one keeps its
                // stored column whatever coluna is passed.
                cfop.ColunaImpressao.NumeroColuna = coluna;
                cfopBll.Salvar(cfop);
                Assert.True(RetornaInconsistencia.retorno, RetornaInconsistencia.mensagem);
                cfop = cfopBll.Get(new Cfop() { NumeroCfop = numero }).First(x => x.NumeroCfop == numero);
            }
            return cfop;
        }

        public static ForCli Diversos(string uf)
        {
            // The DIVERSOS customer for the UF is never created here; First throws when no such
            // row exists.
            return new ForCliBll().Get(new ForCli() { RazaoSocial = "DIVERSOS " + uf }).First();
        }

        /// <summary>
        /// The query must return at least one row, for example a COUNT; the first column of that
        /// row is converted to int.
        /// </summary>
        public static int Contagem(string sql)
        {
            using (var db = new ZalvoVio.dao.Cat17Context())
            using (var dr = db.ExecutarComandoComRetorno(sql))
            {
                dr.Read();
                return Convert.ToInt32(dr[0]);
            }
        }
    }
}

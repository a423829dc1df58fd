/*
 * Declares a presentation controller contract that extends IControladorAbstratoApresentacao with
 * members to choose a company by its long code and a connection, fill dates, options and the
 * domain for a document type, create or remove document objects, and generate the file while
 * exposing progress counts.
 */
namespace SPED.Controle.Interfaces.Controladores
{
    using System.Collections.Generic;

    using JalteTia.Apresentacao.Pesquisa.Interfaces;

    using SPED.PrototipoCriador.Interfaces.DominioProblema;
    using SPED.PrototipoCriador.Uteis.Enumeradores;

    public interface IControladorSPEDICMS : IControladorAbstratoApresentacao
    {
        void GerarArquivoSPEDFiscal();

        void SetEmpresa(long codigo);

        /// <summary>
        /// Paired with NumeroRegistrosProcessar, these two long counts let a caller show progress,
        /// for example 250 of 1000 as 25 percent.
        /// </summary>
        long RegistrosProcessados();

        long NumeroRegistrosProcessar();

        IList<IEmpresaExtendida> ObtenhaEmpresasCadastradas();

        IList<JalteTia.Persistencia.Entidades.IdentificadorDadosConexao> ObtenhaConexoes();

        void PreenchaDataInicial();

        string ObtenhaPerfilSelecionado();

        /// <summary>
        /// The parameter is typed object, so the compiler checks nothing about what is passed, and
        /// the bool result carries the outcome.
        /// </summary>
        bool AlterarConexaoAtiva(object p);

        void PreenchaOpcoesComunsSped();

        void CrieDocumentoSped();

        void RemovaFachadaSped();

        IList<ERamoAtividade> ObtenhaRamosAtividades();

        void PreenchaDominioSped(ETipoDocumento eTipoDocumento);

        IList<ERegimeIncidencia> ObtenhaRegimesTributarios();
    }
}

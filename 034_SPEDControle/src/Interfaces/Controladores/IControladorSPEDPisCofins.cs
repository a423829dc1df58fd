/*
 * Declares the same presentation controller members as the ICMS contract, in a slightly different
 * order, as a separate interface, so callers can bind to either kind of controller independently.
 */
namespace SPED.Controle.Interfaces.Controladores
{
    using System.Collections.Generic;
    using JalteTia.Apresentacao.Pesquisa.Interfaces;
    using SPED.PrototipoCriador.Interfaces.DominioProblema;
    using SPED.PrototipoCriador.Uteis.Enumeradores;

    public interface IControladorSPEDPisCofins :IControladorAbstratoApresentacao
    {
        void GerarArquivoSPEDFiscal();

        void SetEmpresa(long codigo);

        /// <summary>
        /// RegistrosProcessados and NumeroRegistrosProcessar give processed and total counts, so
        /// for example 40 of 200 reads as 20 percent.
        /// </summary>
        long RegistrosProcessados();

        long NumeroRegistrosProcessar();

        IList<IEmpresaExtendida> ObtenhaEmpresasCadastradas();

        IList<JalteTia.Persistencia.Entidades.IdentificadorDadosConexao> ObtenhaConexoes();

        void PreenchaDataInicial();

        string ObtenhaPerfilSelecionado();

        /// <summary>
        /// Because the argument is object, type mismatches surface only at run time inside the
        /// implementation.
        /// </summary>
        bool AlterarConexaoAtiva(object p);

        void PreenchaOpcoesComunsSped();

        void CrieDocumentoSped();

        void RemovaFachadaSped();

        IList<ERamoAtividade> ObtenhaRamosAtividades();

        IList<ERegimeIncidencia> ObtenhaRegimesTributarios();

        void PreenchaDominioSped(ETipoDocumento eTipoDocumento);
    }
}

/*
 * Specialises the SPED base for PIS/COFINS. The constructor readies the data services and creates
 * the PIS/COFINS document. Screen options set the nature flags before the shared generation runs,
 * and the controller offers a wider activity list than the ICMS controller. RemovaFachadaSped
 * discards the PIS/COFINS fiscal facade through CriadorFachadaSPED.
 */
namespace SPED.Controle.Controladores
{
    using System.Collections.Generic;
    using JalteTia.Apresentacao;
    using JalteTia.Apresentacao.Interfaces;
    using SPED.PrototipoCriador.Criadores.DominioProblema;
    using SPED.PrototipoCriador.Criadores.Fachada;
    using SPED.PrototipoCriador.Interfaces.Fachada;
    using SPED.PrototipoCriador.Uteis.Enumeradores;
    using SPED.Controle.Interfaces.CIH;

    public class ControladorSPEDPISCOFINS : ControladorSPED, Interfaces.Controladores.IControladorSPEDPisCofins
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public ControladorSPEDPISCOFINS(ITela tela)
            : base(tela)
        {
            // documentoSPED must exist before any generation or progress call, so it is built in
            // the constructor.
            this.CrieDocumentoSped();
        }

        public void RemovaFachadaSped()
        {
            CriadorFachadaSPED.ElimineFachadaSPED<IFachadaSPEDFiscalPisCofins>();
        }

        /// <summary>
        /// Obtem número de linhas do documento
        /// </summary>
        /// <returns></returns>
        public int ObtenhaNumeroLinhas()
        {
            return this.documentoSPED.NumeroLinhas;
        }

        public void PreenchaOpcoesComunsSped()
        {
            this.ObtenhaComponente("optPerfilA").Marcado = true;
            this.ObtenhaComponente("optRemessaOriginal").Marcado = true;
            // optGeral is the default nature, which the base codes as "00".
            this.ObtenhaComponente("optGeral").Marcado = true;
        }

        public void GerarArquivoSPEDFiscal()
        {
            this._sped.NaturezaOutros = this.ObtenhaComponente("optGeral").Marcado;
            // The base coding does not check NaturezaPis, so a PIS/PASEP choice falls to "02"
            // because the other two flags are false.
            this._sped.NaturezaPis = this.ObtenhaComponente("optPisPasep").Marcado;
            this._sped.NaturezaCooperativa = this.ObtenhaComponente("optCooperativa").Marcado;

            base.GerarArquivoSPEDFiscal(ETipoDocumento.PISCOFINS);
        }

        /// <summary>
        /// Metodo para criar o documento de arquivo Sped PIS/COFINS
        /// </summary>
        public void CrieDocumentoSped()
        {
            // The service and document types are released for PIS/COFINS before CrieSPEDPisCofins
            // builds the document.
            FabricaDeConceitosSPED.LibereServicoObtencaoDadosSPED<IServicoDeObtencaoDadosSPEDPISCOFINS>();
            FabricaDeConceitosSPED.LibereSPEDFiscal<SPED.PrototipoCriador.Interfaces.DominioProblema.ISPED_PISCOFINS>();
            BRIREVAN.Utilidades.GerenteCabecalhoInformacao.Recarregar();
            documentoSPED = FabricaDeConceitosSPED.CrieSPEDPisCofins();
        }

        public IList<ERamoAtividade> ObtenhaRamosAtividades()
        {
            // Six activities are offered here, against two in the ICMS controller.
            IList<ERamoAtividade> listaRamoAtividade = new List<ERamoAtividade>()
            {
                ERamoAtividade.INDUSTRIAL, ERamoAtividade.PRESTADOR_SERVICOS_OUTROS,
                ERamoAtividade.COMERCIO, ERamoAtividade.FINANCEIRO, ERamoAtividade.IMOBILIARIA, 
                ERamoAtividade.OUTROS_PIS
            };
            return listaRamoAtividade;
        }
    }
}

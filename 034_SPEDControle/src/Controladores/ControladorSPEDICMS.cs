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

    /// <summary>
    /// ICMS controller; its document is created in the constructor, so every new instance resets
    /// the factories.
    /// </summary>
    public class ControladorSPEDICMS : ControladorSPED, Interfaces.Controladores.IControladorSPEDICMS
    {
        private JalteTia.Integracao.Contexto.ContextoModulo _ctxModulo;
        
        public void RemovaFachadaSped()
        {
            // Drops the cached ICMS facade so the next use builds a new one, for example after
            // changing connection.
            CriadorFachadaSPED.ElimineFachadaSPED<IFachadaSPEDFiscal>();
        }

        /// <summary>
        /// Construtor do controlador de sped icms
        /// </summary>
        public ControladorSPEDICMS(ITela tela)
            :
           base(tela)
        {
            this.CrieDocumentoSped();
        }


        /// <summary>
        /// Obtem numero linha do arquivo texto, para controle na em uma camada de menos priridade
        /// </summary>
        /// <returns></returns>
        public int ObtenhaNumeroLinhas()
        {
            return this.documentoSPED.NumeroLinhas;
        }

        /// <summary>
        /// Método chamado caso sim
        /// </summary>
        public void PreenchaOpcoesComunsSped()
        {
            this.ObtenhaComponente("optPerfilA").Marcado = true;
            this.ObtenhaComponente("optRemessaOriginal").Marcado = true;
        }

        public void GerarArquivoSPEDFiscal()
        {
            // ICMS always uses natureza Other, which gives 00 in the context.
            this._sped.NaturezaOutros = true;
            this._sped.NaturezaPis = false;
            this._sped.NaturezaCooperativa = false;

            base.GerarArquivoSPEDFiscal(ETipoDocumento.ICMS);
        }
        /// <summary>
        /// Metodo responsavel por criar o documento do sped e selecionar o service que ira obter a informação de acordo com o tipo
        /// </summary>
        public void CrieDocumentoSped()
        {
            // The header cache is reloaded before the factories are released and the ICMS document
            // is built.
            BRIREVAN.Utilidades.GerenteCabecalhoInformacao.Recarregar();
            FabricaDeConceitosSPED.LibereServicoObtencaoDadosSPED<IServicoDeObtencaoDadosSPEDICMS>();
            FabricaDeConceitosSPED.LibereSPEDFiscal<SPED.PrototipoCriador.Interfaces.DominioProblema.ISPED_ICMS>();
            documentoSPED = FabricaDeConceitosSPED.CrieSPEDFiscal();
        }

        public IList<ERamoAtividade> ObtenhaRamosAtividades()
        {
            // Only these two activity branches are offered for ICMS.
            IList<ERamoAtividade> listaRamoAtividade = new List<ERamoAtividade>()
            {
                ERamoAtividade.INDUSTRIAL, ERamoAtividade.PRESTADOR_SERVICOS_OUTROS
            };
            return listaRamoAtividade;
        }
    }

}

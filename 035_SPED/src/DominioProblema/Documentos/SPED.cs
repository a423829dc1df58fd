namespace SPED.DominioProblema.Documentos
{
    using BRIREVAN.Enumeradores;
    using BRIREVAN.InterfacesNegocio;
    using BRIREVAN.Negocio;
    using JalteTia.Anotadores.Criacao;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::SPED.PrototipoCriador.Interfaces.Fachada;
    using global::SPED.PrototipoCriador.Interfaces.Formatadores;
    using global::SPED.PrototipoCriador.Uteis.Enumeradores;
    using global::SPED.PrototipoCriador.Criadores.Fachada;
    using global::SPED.PrototipoCriador.Interfaces.DominioProblema;
 

    
    /// <summary>
    /// Classe que representa um documento SPED Fiscal
    /// </summary>
    /// 
    public class SPED : DocumentoSPED, ISPEDFiscal
    {
        /// <summary>
        /// Stores its own copy of the type; changing Tipo later does not change the facade chosen
        /// in the base constructor.
        /// </summary>
        private EnumeradorTipoDocumento _tipo; 

        /// <summary>
        /// Construtor
        /// </summary>
        public SPED(string mnemonico, string descricao, EnumeradorTipoDocumento tipo,string layout) :
            base(mnemonico, descricao, tipo, layout)
        {
            _tipo = tipo;
           
        }

        /// <summary>
        /// Nome do arquivo do SPED
        /// </summary>
        public override string NomeArquivo { get { return string.Empty; } }

        /// <summary>
        /// Método que inicia o SPED com os campos e registros do layout
        /// </summary>
        /// <param name="layout"></param>
        public override void Iniciar(string layout)
        {
            // Runs from the base constructor, after fachada is set and before _tipo is set.
            fachada.CarregarLayout(layout, this);
        }


        /// <summary>
        /// Método preenche o documento com as informações necessárias
        /// </summary>
        public override void  Preencher()
	    {
            fachada.PopularDados(this);
        }

        /// <summary>
        /// Registros processados
        /// </summary>
        public long RegistrosProcessados
        {
            get
            {
                return fachada.RegistrosProcessados;
            }
        }

        /// <summary>
        /// Número de registros para processar
        /// </summary>
        public long NumeroRegistrosProcessar
        {
            get {
                // Both counts come from the facade, so they reflect progress only while or after
                // Preencher runs.
                return fachada.NumeroRegistrosProcessados;
            }
        }  

        /// <summary>
        /// Tipo do documento
        /// </summary>
        public EnumeradorTipoDocumento Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public IBloco ObtenhaBloco(string identificador)
        {
            // Identifiers are compared exactly and case-sensitively; Blocos must not be null here.
            IEnumerable<IBloco> enumerable = from bloco in Blocos where bloco.Identificador.Equals(identificador) select bloco;

            // First() throws InvalidOperationException when no block has this identifier; with
            // duplicates, the first one is returned.
            return enumerable.First();
        }
    }

    /// <summary>
    /// Classe que representa um documento SPED ICMS
    /// </summary>
    /// 

    [Singleton]
    [InterfaceReferencia(typeof(ISPED_ICMS))]
    public class SPED_ICMS : SPED, ISPED_ICMS
    {
      
        /// <summary>
        /// Construtor
        /// </summary>
        public SPED_ICMS(string mnemonico, string descricao, EnumeradorTipoDocumento tipo, string layout) :
            base(mnemonico, descricao, tipo, layout)
        {

        }
    }


    /// <summary>
    /// Classe que representa um documento SPED PISCOFINS
    /// </summary>
    /// 
    [Singleton]
    [InterfaceReferencia(typeof(ISPED_PISCOFINS))]
    public class SPED_PISCOFINS : SPED, ISPED_PISCOFINS
    {

        /// <summary>
        /// Construtor
        /// </summary>
        public SPED_PISCOFINS(string mnemonico, string descricao, EnumeradorTipoDocumento tipo, string layout) :
            base(mnemonico, descricao, tipo,  layout)
        {

        }
    }


     

}

namespace SPED.DominioProblema.Documentos
{
    using BRIREVAN.Enumeradores;
    using BRIREVAN.InterfacesNegocio;
    using BRIREVAN.Negocio;
    using JalteTia.Anotadores.Criacao;
    using System;
    using global::SPED.PrototipoCriador.Uteis.Enumeradores;
    using global::SPED.PrototipoCriador.Criadores.Fachada;
    using global::SPED.PrototipoCriador.Interfaces.Fachada;
    using global::SPED.PrototipoCriador.Interfaces.DominioProblema;

    
    
    /// <summary>
    /// Classe que representa um documento SPED Contabil
    /// </summary>
    /// 
 
    [Singleton]
    public class SPEDContabil : DocumentoSPED, ISPEDContabil
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public SPEDContabil(string mnemonico, string descricao, EnumeradorTipoDocumento tipo) :
            this(mnemonico, descricao, tipo, "LayoutSPEDContabil.xml")
        {

        }

        /// <summary>
        /// Construtor
        /// </summary>
        public SPEDContabil(string mnemonico, string descricao, EnumeradorTipoDocumento tipo, string layout) :
            base(mnemonico, descricao, tipo, layout)
        {

        }


        /// <summary>
        /// Nome do arquivo do SPED
        /// </summary>
        public override string NomeArquivo
        {
            // Reading these members throws NotImplementedException for the accounting document.
            get { throw new NotImplementedException (); }
        }

        /// <summary>
        /// Método inicia o SPED com os campos e registros do layout
        /// </summary>
        /// <param name="layout"></param>
        public override void Iniciar(string layout)
        {
            // Uses its own accounting facade and not the inherited field, which the base
            // constructor creates for the fiscal type.
            IFachadaSPEDContabil fachada = CriadorFachadaSPED.CrieFachadaSPEDContabil();

            fachada.CarregarLayout(layout, this);
        }


        /// <summary>
        /// Método preenche o documento com as informações necessárias
        /// </summary>
        public override void  Preencher()
	    {
            // Gets a new accounting facade on every call; nothing is kept between Iniciar and
            // Preencher here.
            IFachadaSPEDContabil fachada = CriadorFachadaSPED.CrieFachadaSPEDContabil();

            fachada.PopularDados(this);
        }
        
        /// <summary>
        /// Registros processados
        /// </summary>
        public long RegistrosProcessados
        {
            get { throw new NotImplementedException(); }
        }

         
        /// <summary>
        /// Número de registros para processar
        /// </summary>
        public long NumeroRegistrosProcessar
        {
            get { throw new NotImplementedException(); }
        }
    }
}

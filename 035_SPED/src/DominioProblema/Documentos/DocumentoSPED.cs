namespace SPED.DominioProblema.Documentos
{
    using BRIREVAN.Enumeradores;
    using static BRIREVAN.Formatacao.DelagateFromatacao;
    using BRIREVAN.InterfacesNegocio;
    using BRIREVAN.Negocio;
    using JalteTia.Anotadores.Criacao;
    using global::SPED.PrototipoCriador.Interfaces.Fachada;
    using global::SPED.PrototipoCriador.Criadores.Fachada;
    using global::SPED.DominioProblema.Formatacao;
    using System.IO;
    using System.Text;

 

    /// <summary>
    /// Classe que representa um documento SPED
    /// </summary> 
    /// 
   
    public abstract class DocumentoSPED : Documento 
    {
        /// <summary>
        /// Fachada SPED
        /// </summary>
        protected IFachadaSPED fachada;
         

        /// <summary>
        /// Contrutor
        /// </summary>
        protected DocumentoSPED(string mnemonico, string descricao, EnumeradorTipoDocumento tipo, string layout) :
            base(mnemonico, descricao, tipo, DelegateFormatadoresSPED.Separador )
        {
            // The facade is created before Iniciar, because subclass Iniciar overrides use it;
            // this is a virtual call during construction, so subclass constructor bodies have not
            // run yet.
            fachada = CriadorFachadaSPED.CrieFachadaSPEDFiscal(tipo);
            this.Iniciar(layout);
            
        }

        /// <summary>
        /// Asina documentos
        /// </summary>
        /// <value></value>
        public override bool AssinarDigitalmente { get; set; }


        /// <summary>
        /// Gera o aquivo SPED
        /// </summary>
        /// <param name="path">Caminho que será salvo</param>
        public override void GerarAquivoDoDocumento(string path)
        {
            // With no blocks loaded, no file is written, not even an empty one.
            if (this.Blocos == null) return;

            // Overwrites any existing file; Latin-1 encoding keeps accented characters.
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.GetEncoding("ISO-8859-1")))
            {
                writer.Write(this.ToString());  
            }
        }
    }
}

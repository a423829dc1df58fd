/*
 * Builds the field descriptions of register "0100" from a SPED document chosen by document type,
 * copying each field's layout data into a CampoInformacao. The constructor stores the type and
 * then runs the loading once per instance. Identificador and Campos are both filled from that one
 * register.
 */
namespace SPED.DominioProblema
{
    using JalteTia.Anotadores.Criacao;
    using global::SPED.PrototipoCriador.Criadores.DominioProblema;
    using global::SPED.PrototipoCriador.Interfaces.DominioProblema; 
    using System.Collections.Generic;
    using BRIREVAN.Enumeradores;
    using JalteTia.Apresentacao.Dinamica;
    using JalteTia.Apresentacao.Dinamica.Intefaces;

 
    /// <summary>
    /// Classe que representa os dados contabilistas
    /// </summary>
    
    public class DadosContabilista : IDadosContabilista
    {
        private string _identificador;
        private EnumeradorTipoDocumento _tipoDocumento;
        /// <summary>
        /// The list is created at declaration so it already exists when the constructor calls
        /// CarregueCampos, which appends to it.
        /// </summary>
        private IList<CampoInformacao> _campos = new List<CampoInformacao>(); 

        /// <summary>
        /// Construtor
        /// </summary>
        public DadosContabilista(EnumeradorTipoDocumento tipoDocumento)
        {
            _tipoDocumento = tipoDocumento;
            CarregueCampos();
        }

        private void CarregueCampos()
        {
            IDocumentoSPED doc;

            // Only SPED_FISCAL_PISCOFINS selects the CrieSPEDPisCofins document; every other type
            // value falls through to the fiscal document.
            if (_tipoDocumento == EnumeradorTipoDocumento.SPED_FISCAL_PISCOFINS)
            {
                doc = FabricaDeConceitosSPED.CrieSPEDPisCofins();
            }
            else
            {
                doc = FabricaDeConceitosSPED.CrieSPEDFiscal();  
            }

            BRIREVAN.InterfacesNegocio.IRegistro registro = doc.ObtenhaRegistro("0100"); 
            Identificador = registro.Identificador;

            // Entries are appended in the order registro.Campos yields them. Mnemonico becomes
            // Nome and Numero becomes Ordem; the other values are copied under the same names.
            foreach (BRIREVAN.InterfacesNegocio.ICampo campo in registro.Campos)
            {
                CampoInformacao info = new CampoInformacao()
                {
                    CasasDecimais = campo.CasasDecimais,
                    Descricao = campo.Descricao,
                    Formato = campo.Formato,
                    Nome = campo.Mnemonico,
                    Ordem = campo.Numero,
                    Tamanho = campo.Tamanho
                }; 

                Campos.Add(info);
            }
        }

       /// <summary>
       /// Identificador digital que contém os dados do contabilista
       /// </summary>
        public string Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }
 

        /// <summary>
        /// Lista os campos de dados
        /// </summary>
        public IList<CampoInformacao> Campos
        {
            get { return _campos; }
            set { _campos = value; }
        }
  
    }
}

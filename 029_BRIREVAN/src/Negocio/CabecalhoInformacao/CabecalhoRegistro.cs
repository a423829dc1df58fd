/*
 * Record header that adds a nesting level and a multiplicity to the shared description and
 * mnemonic; Registro reads and writes these through its Nivel and Multiplicidade properties.
 */
using BRIREVAN.Interfaces;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Enumeradores;

namespace BRIREVAN.Negocio.CabecalhoInformacao
{
    public class CabecalhoRegistro : CabecalhoInformacaoDigital, ICabecalhoRegistro
    {
        #region Implementacao ICabecalhoRegistro

        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        public int Nivel
        {
            get { return _nivel; }
            set { _nivel = value; }
        }

        public EnumeradorMultiplicidade Multiplicidade
        {
            get { return _multiplicidade; }
            set { _multiplicidade = value; }
        }

        #endregion

        public CabecalhoRegistro()
        {

        }

        #region Atributos

        private int _nivel;
        private int _consolidar;
        private EnumeradorMultiplicidade _multiplicidade;

        #endregion
    }
    
}

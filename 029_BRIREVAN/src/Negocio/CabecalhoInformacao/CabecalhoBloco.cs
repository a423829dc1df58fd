/*
 * Block header that adds an ordering choice to the shared description and mnemonic; the order
 * stays null until assigned, since the constructor sets nothing.
 */
using BRIREVAN.Interfaces;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Negocio;
using BRIREVAN.Enumeradores;

namespace BRIREVAN.Negocio.CabecalhoInformacao
{
    public class CabecalhoBloco : CabecalhoInformacaoDigital, ICabecalhoBloco
    {
        #region Implementacao da ICabecalhoBloco

        public EnumeradorOrdenacao Ordem
        {
            get { return _ordenacao; }
            set { _ordenacao = value; }
        }

        #endregion

        public CabecalhoBloco()
        {
        }

        #region Atributos
        private EnumeradorOrdenacao _ordenacao;
        #endregion
    }
}

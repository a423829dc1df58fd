/*
 * Header describing one layout field. Most properties read and write straight through the inner
 * object made by the constructor, so each of them depends on that object being there. Two headers
 * count as the same field when both mnemonic and number agree.
 */
using System;
using JalteTia.Apresentacao.Dinamica;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;
using BRIREVAN.Formatacao;
using BRIREVAN.Interfaces;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Negocio;
 
namespace BRIREVAN.Negocio.CabecalhoInformacao
{
    /// <summary>
    /// Field header; the position, size, decimals, entry requirement, format and number are kept in
    /// a JalteTia CampoInformacao, while the output requirement and the formatter are held
    /// here.
    /// </summary>
    public class CabecalhoCampo : CabecalhoInformacaoDigital, ICabecalhoCampo
    {
        #region Implementacao da ICabecalhoCampo

        public int PosicaoFinal
        {
            get { return _campo.PosicaoFinal; }
            set { _campo.PosicaoFinal = value; }
        }

        public Int32 CasasDecimais
        {
          get { return _campo.CasasDecimais; }
          set { _campo.CasasDecimais = value; }
        }

        public EnumeradorObrigatoriedade Entrada
        {
            get { return _campo.Obrigatorio; }
            set { _campo.Obrigatorio = value; }
        }

        public EnumeradorObrigatoriedade Saida
        {
            get { return _obgtSaida; }
            set { _obgtSaida = value; }
        }

        /// <summary>
        /// Called with a field value to produce its text; it is null until assigned, since nothing
        /// here supplies a default.
        /// </summary>
        public DelagateFromatacao.DelegateFormatador Formatador {
            get { return _formatador; }
            set { _formatador = value; }
        }

        public Int32 PosicaoInicial
        {
            get { return _campo.PosicaoInicial; }
            set { _campo.PosicaoInicial = value; }
        }

        public int Tamanho
        {
            get { return _campo.Tamanho; }
            set { _campo.Tamanho = value; }
        }

        public EnumeradorFormato Formato
        {
            get { return _campo.Formato; }
            set { _campo.Formato = value; }
        }

        /// <summary>
        /// The number is stored as the inner object's Ordem, so a field's number and its order in
        /// the JalteTia model are the same value.
        /// </summary>
        public int Numero
        {
            get { return _campo.Ordem; } 
            set { _campo.Ordem = value; }
        }
        #endregion

        #region metodos publicos
        /// <summary>
        /// Only mnemonic and number matter: two headers with mnemonic "REG" and number 5 are equal
        /// even if size or format differ. Subclass instances also pass the type check, and a null
        /// Mnemonico on this instance throws NullReferenceException.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (!(obj is CabecalhoCampo))
                return false;
            CabecalhoCampo outroObj = obj as CabecalhoCampo;
            if (Mnemonico.Equals(outroObj.Mnemonico) && Numero.Equals(outroObj.Numero))
                return true;
            return false;
        }
        #endregion

        public CabecalhoCampo()
        {
            _campo = new CampoInformacao();
        }

        #region Atributos
        private CampoInformacao _campo;
        private EnumeradorObrigatoriedade _obgtSaida;
        private DelagateFromatacao.DelegateFormatador _formatador;
        #endregion



      
    }
}

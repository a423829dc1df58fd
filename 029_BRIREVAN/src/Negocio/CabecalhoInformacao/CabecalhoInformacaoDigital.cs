/*
 * Abstract base for block, record, field and document headers, holding the description and
 * mnemonic they share. The protected constructor means only subclasses can be created, and both
 * strings start null.
 */
using System;

namespace BRIREVAN.Negocio.CabecalhoInformacao
{
    public abstract class CabecalhoInformacaoDigital
    {
        #region Atributos
            private String _descricao;
            private String _mnemonico;
        #endregion

        #region Propriedades
        public string Descricao
        {
            get { return _descricao; }
            set {_descricao = value;}
        }

        public string Mnemonico
        {
            get { return _mnemonico; }
            set {_mnemonico = value;}
        }
        #endregion

        protected CabecalhoInformacaoDigital()
        {
            
        }
    }
}

/*
 * Abstract base for document types, carrying the type enumerator and the separator string; both
 * start null, and only subclasses can be constructed.
 */
using System;
using BRIREVAN.Enumeradores;
using BRIREVAN.Interfaces;

namespace BRIREVAN.Negocio
{
    public abstract class TipoDocumento
    {
        #region Propriedades
        public EnumeradorTipoDocumento Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public String Separador {
            get { return _separador; }
            set { _separador = value; }
        }
        #endregion

        protected TipoDocumento() 
        {
            
        }
        #region Atributos
            EnumeradorTipoDocumento _tipo;
            String _separador;
        #endregion
    }
}

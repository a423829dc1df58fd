/*
 * Base for strategies that turn a raw value, or a value read from a cursor for a given metadata
 * and property, into the value a mapped property takes; MapaPropriedade calls whichever overload
 * fits.
 */
using System;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Utilitarios;

namespace JalteTia.Persistencia.Mapeamento.EstrategiasObtencaoValor
{
    [Serializable()]
    public abstract class EstrategiaObtencaoValorAbstrata
    {
        private Type _tipoAuxiliar;
        public abstract object ObtenhaValor(object valor);
        public abstract object ObtenhaValor(JalteTia.Persistencia.Interfaces.ICursor cusor, MetadadoAbstrato metadado, Enumeradores.IDefinidorPropriedade propriedade);

        public EstrategiaObtencaoValorAbstrata()
        {
        }

        public EstrategiaObtencaoValorAbstrata(Type TipoAuxiliar)
        {
            _tipoAuxiliar= TipoAuxiliar;
        }

        public Type TipoAuxliar
        {
            get { return _tipoAuxiliar;}
        }
        
    }
}

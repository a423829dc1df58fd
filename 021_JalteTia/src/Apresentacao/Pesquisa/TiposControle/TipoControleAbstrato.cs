/*
 * Base for search-panel control types: each one builds a new input control and reports a display
 * width.
 */
using System;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Pesquisa.TiposControle
{
    [Serializable()]
    public abstract class TipoControleAbstrato
    {
        public abstract ISBControle ObtenhaComponente();

        public abstract int TamanhoApresentacao { get; set; }

        protected abstract void CrieCaracteristicaPadrao();

        public TipoControleAbstrato()
        {
            // The defaults hook runs from the base constructor, after subclass field initializers
            // but before subclass constructor bodies, so those bodies can override the defaults.
            CrieCaracteristicaPadrao();
        }
    }
}

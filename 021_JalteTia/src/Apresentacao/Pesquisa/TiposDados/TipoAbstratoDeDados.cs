/*
 * Base for search data types. It combines a literal flag, an optional control type and a size.
 * ObjetoPesquisaFiltro reads EhLiteral to decide whether the filter placeholder is quoted.
 */
using JalteTia.Base;
using JalteTia.Apresentacao.Pesquisa.TiposControle;

namespace JalteTia.Apresentacao.Pesquisa.TiposDados
{
    public abstract class TipoAbstratoDeDados
    {
        private TipoControleAbstrato _tipoControle;
        /// <summary>
        /// Neither constructor sets it, so it stays 0 until assigned.
        /// </summary>
        private int _tamanho;
        private bool _ehLiteral;

        public TipoControleAbstrato TipoControle
        {
            get { return _tipoControle; }
            set { _tipoControle = value; }
        }

        public bool EhLiteral
        {
            get { return _ehLiteral; }
            set { _ehLiteral = value; }
        }

        public int Tamanho
        {
            get { return _tamanho; }
            set { _tamanho = value; }
        }

        protected TipoAbstratoDeDados(bool ehLiteral)
        {
            _ehLiteral = ehLiteral;
        }
        
        /// <summary>
        /// Sets the literal flag through the other constructor, then stores the control type, which
        /// may be null.
        /// </summary>
        protected TipoAbstratoDeDados(TipoControleAbstrato tipoControle, bool ehLiteral)
            :this(ehLiteral)
        {
            _tipoControle = tipoControle;
        }
    }
}

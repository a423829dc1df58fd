/*
 * Gives enumerator items a data type and a property path for binding, with a plain property name
 * kept as the item's description. Most constructors fall back to the description when no composite
 * path is given. The list methods walk every item returned by ObtenhaTodos, and ObtenhaPropriedade
 * resolves a dotted path by its first segment only.
 */
using System.Collections.Generic;
using JalteTia.Apresentacao.Pesquisa.TiposDados;
using JalteTia.Enumeradores;

namespace JalteTia.DominioProblema.LigacaoObjetos
{
    public abstract class DefinidorPropriedadeAbstrato <T> : EnumeradorAbstrato<T>, IDefinidorPropriedade, IEnumeradorSeguro where T : IEnumeradorSeguro
    {
                
        private TipoAbstratoDeDados _tipo;
        private string _propriedadeComposta;

        protected DefinidorPropriedadeAbstrato(object id, string descricao, string propriedadeComposta, TipoAbstratoDeDados tipo)
            : base(id, descricao)
        {
            _tipo = tipo;
            _propriedadeComposta = propriedadeComposta;
        }

        /// <summary>
        /// Without an explicit composite path, Propriedade equals the description. So Propriedade
        /// and PropriedadeBase return the same text.
        /// </summary>
        protected DefinidorPropriedadeAbstrato(object id, string descricao, TipoAbstratoDeDados tipo)
            : base(id, descricao)
        {
            _tipo = tipo;
            _propriedadeComposta = descricao;
        }

        /// <summary>
        /// TipoDado stays null here until the setter assigns it.
        /// </summary>
        protected DefinidorPropriedadeAbstrato(object id, string descricao)
            : base(id, descricao)
        {            
            _propriedadeComposta = descricao;
        }

        /// <summary>
        /// Only the id is passed on, so TipoDado and Propriedade both stay null.
        /// </summary>
        protected DefinidorPropriedadeAbstrato(object id)
            : base(id)
        {            
        }

        public TipoAbstratoDeDados TipoDado
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public string PropriedadeBase
        {
            get { return this.Descricao; }
        }

        public string Propriedade
        {
            get
            {
                return _propriedadeComposta;
            }
        }

        public IList<string> ObtenhaTodasPropriedades()
        {
            IList<string> retorno = new List<string>();
            foreach (T propriedade in ObtenhaTodos())
            {
                // The as cast yields null for an item that is not an IDefinidorPropriedade, and
                // reading Propriedade on it then throws.
                retorno.Add((propriedade as IDefinidorPropriedade).Propriedade);
            }
            return retorno;
        }

        public IList<string> ObtenhaTodasPropriedadesBase()
        {
            IList<string> retorno = new List<string>();
            foreach (T propriedade in ObtenhaTodos())
            {
                retorno.Add(propriedade.Descricao);
            }
            return retorno;
        }

        public IDefinidorPropriedade ObtenhaPropriedade(string propriedade)
        {
            // Only the text before the first dot is passed to ObtenhaItem. So "endereco.pais"
            // looks up "endereco", and the result is null if that item is not an
            // IDefinidorPropriedade.
            return (ObtenhaItem(propriedade.Split('.')[0]) as IDefinidorPropriedade);
        }
       
    }
}

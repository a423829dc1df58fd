/*
 * Describes one search-grid column: its globalized header, the entity property it reads and
 * whether it is visible. AcaoPesquisaAbstrata sets MetadadoPai when the column is added, and picks
 * out instances of the ObjetoPesquisaFiltro subtype as filter fields.
 */
using System;
using JalteTia.Globalizacao;

namespace JalteTia.Apresentacao.Pesquisa
{
    [Serializable]
    public class ObjetoPesquisa
    {
        private string _indiceGlobalizacaoColuna;
        private string _nomePropriedade;
        private bool _ehColunaVisivel;
        protected string _propriedadeFonte;
        private Type _metaDado;
        private string _NomeColuna;

        /// <summary>
        /// indica se a coluna sera visivel ou nao no grid
        /// </summary>
        public bool EhColunaVisivel
        {
            get { return _ehColunaVisivel; }
            set { _ehColunaVisivel = value; }
        }

        /// <summary>
        /// indica o metadado da entidade
        /// </summary>
        public Type MetadadoPai
        {
            get { return _metaDado; }
            set { _metaDado = value; }
        }

        /// <summary>
        /// seta a propriedade do objeto
        /// </summary>
        /// <param name="indiceGlobalizacaoColuna">coluna</param>
        /// <param name="nomePropriedade">propriedade da entidade</param>
        public ObjetoPesquisa(string indiceGlobalizacaoColuna, string nomePropriedade) {
            _indiceGlobalizacaoColuna = indiceGlobalizacaoColuna;
            // The header text is resolved once here, so changing IndiceGlobalizacaoColuna later
            // does not update NomeColuna.
            _NomeColuna = Cultura.ObtenhaMensagem(indiceGlobalizacaoColuna);
            _nomePropriedade = nomePropriedade;
            _ehColunaVisivel = true;
        }

        /// <summary>
        /// Runs the two-argument constructor first, which sets visibility to true, then overrides
        /// it with the given value.
        /// </summary>
        public ObjetoPesquisa(string indiceGlobalizacaoColuna, string nomePropriedade, bool ehColunaVisivel) : this(indiceGlobalizacaoColuna,nomePropriedade) {
           _ehColunaVisivel = ehColunaVisivel;
        }

        public string NomePropriedade {
            get { return _nomePropriedade;}
            set { _nomePropriedade = value;}
        }

        public string IndiceGlobalizacaoColuna {
            get { return _indiceGlobalizacaoColuna;}
            set { _indiceGlobalizacaoColuna = value;}
        }

        public string NomeColuna {
            get { return _NomeColuna;}
            set { _NomeColuna = value;}
        }

        /// <summary>
        /// This class gives _propriedadeFonte no setter or constructor argument, so only derived
        /// classes can make this true.
        /// </summary>
        public bool ExistePropriedadeFonte
        {
            get { return !string.IsNullOrEmpty(_propriedadeFonte); }
        }

        public string PropriedadeFonte
        {
            get { return _propriedadeFonte; }
        }
    }
}

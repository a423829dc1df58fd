/*
 * Search column that can also act as a filter. On top of the base column it keeps a data type, an
 * optional related search action and a query fragment used to build the filter expression.
 * Constructors that take an action point the action's return control ID at this column's property
 * name and derive the fragment from the type, quoting the placeholder for literal types.
 * Constructors that take a query string use it unchanged, and the type-only ones leave it null.
 * Overloads taking IDefinidorPropriedade take the property name and type from it and also keep the
 * definer.
 */
using System;
using JalteTia.Base;
using JalteTia.Apresentacao.Pesquisa.TiposDados;
using JalteTia.Enumeradores;

namespace JalteTia.Apresentacao.Pesquisa
{
    [Serializable()]
    public class ObjetoPesquisaFiltro : ObjetoPesquisa
    {
        /// <summary>
        /// Null unless an action constructor or the Acao setter supplied one, which is what
        /// ExisteAcaoRelacionada reports.
        /// </summary>
        private AcaoPesquisaAbstrata _acaoRelacionada;
        /// <summary>
        /// Set only by the obsolete constructors; the others leave it at the enum's default value.
        /// </summary>
        [Obsolete]
        private ENMTiposDeDados _tipoDadoPropriedade;
        private TipoAbstratoDeDados _tipoAbstratoDeDados;
        /// <summary>
        /// Operator and placeholder appended after the bracketed column name, such as "= ?" or "=
        /// '?'". It is null for the type-only overloads, and concatenating null in C# adds nothing.
        /// </summary>
        private string _queryLanguage;
        private IDefinidorPropriedade _definidorPropriedade;

        public AcaoPesquisaAbstrata Acao
        {
            get { return _acaoRelacionada; }
            set { _acaoRelacionada = value; }
        }
        
        public IDefinidorPropriedade DefinidorPropriedade
        {
            get { return _definidorPropriedade; }
            set { _definidorPropriedade = value; }
        }

        /// <summary>
        /// Prefers the source property when the base reports one and falls back to the property
        /// name otherwise. Example: NomePropriedade "Codigo", no source property and a literal type
        /// give "[Codigo] = '?'". With no fragment the result is "[Codigo] " with a trailing space.
        /// </summary>
        public String ObtenhaExpressaoFiltro()
        {
            String fonte = ((ExistePropriedadeFonte) ? PropriedadeFonte : NomePropriedade);
            return "[" + fonte + "] " + _queryLanguage;
        }

        [Obsolete("Utilizar o construtor que recebe como parâmetro um TipoAbstratoDeDados.")]
        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, ENMTiposDeDados tipoDado, AcaoPesquisaAbstrata acaoRelacionada) :
            base(indiceGlobalizacaoColuna, nomePropriedade)
        {
            _acaoRelacionada = acaoRelacionada;
            // Sets the action's return control ID to this column's property name. Because the
            // action is dereferenced here, a null action throws in every action overload.
            _acaoRelacionada.IdControleRetorno = NomePropriedade;
            _tipoDadoPropriedade = tipoDado;
            // Only string and date types get the quoted placeholder; every other enum value gets
            // the bare one.
            _queryLanguage = (tipoDado == ENMTiposDeDados.TIPO_STRING || tipoDado == ENMTiposDeDados.TIPO_DATA) ? "= '?'" : "= ?";
        }

        /// <summary>
        /// Passes true as the base visibility argument, the same slot where the next overload
        /// passes ehColunaVisivel, so this overload makes the column visible.
        /// </summary>
        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, TipoAbstratoDeDados tipoDado, AcaoPesquisaAbstrata acaoRelacionada) :
            base(indiceGlobalizacaoColuna, nomePropriedade, true)
        {
            _acaoRelacionada = acaoRelacionada;
            _acaoRelacionada.IdControleRetorno = NomePropriedade;
            _tipoAbstratoDeDados = tipoDado;
            // EhLiteral alone decides the quoting, and a null tipoDado throws here.
            _queryLanguage = (tipoDado.EhLiteral) ? "= '?'" : "= ?";
        }

        public ObjetoPesquisaFiltro(String IndiceGlobalizacaoColuna, String nomePropriedade, TipoAbstratoDeDados tipoDado, AcaoPesquisaAbstrata acaoRelacionada, bool ehColunaVisivel) :
            base(IndiceGlobalizacaoColuna, nomePropriedade, ehColunaVisivel)
        {
            _acaoRelacionada = acaoRelacionada;
            _acaoRelacionada.IdControleRetorno = NomePropriedade;
            _tipoAbstratoDeDados = tipoDado;
            _queryLanguage = (tipoDado.EhLiteral) ? "= '?'" : "= ?";
        }

        /// <summary>
        /// Chains to the four-argument action overload, then sets the source property that
        /// ObtenhaExpressaoFiltro uses instead of NomePropriedade when the base reports it exists,
        /// and forces the column visible.
        /// </summary>
        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, TipoAbstratoDeDados tipoDado, AcaoPesquisaAbstrata acaoRelacionada, String propriedadeFonte)
            :
            this(indiceGlobalizacaoColuna, nomePropriedade, tipoDado, acaoRelacionada)
        {
            this._propriedadeFonte = propriedadeFonte;
            this.EhColunaVisivel = true;
        }

        /// <summary>
        /// Same chain as the previous overload, but the visibility argument overwrites the value
        /// the chained constructor set.
        /// </summary>
        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, TipoAbstratoDeDados tipoDado, AcaoPesquisaAbstrata acaoRelacionada,
            String propriedadeFonte, bool ehColunaVisivel) :
            this(indiceGlobalizacaoColuna, nomePropriedade, tipoDado, acaoRelacionada)
        {
            this._propriedadeFonte = propriedadeFonte;
            this.EhColunaVisivel = ehColunaVisivel;
        }

        /// <summary>
        /// No action is linked, so ExisteAcaoRelacionada returns false, and the query fragment is
        /// used verbatim.
        /// </summary>
        [Obsolete("Utilizar o construtor que recebe como parâmetro um TipoAbstratoDeDados.")]
        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, ENMTiposDeDados tipoDado, string queryLang) :
            base(indiceGlobalizacaoColuna, nomePropriedade)
        {
            this._queryLanguage = queryLang;
            this._tipoDadoPropriedade = tipoDado;
        }
        
        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, TipoAbstratoDeDados tipoDado, string queryLang) :
            base(indiceGlobalizacaoColuna, nomePropriedade, true)
        {
            this._queryLanguage = queryLang;
            this._tipoAbstratoDeDados = tipoDado;
        }

        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, TipoAbstratoDeDados tipoDado, string queryLang, bool ehColunaVisivel) :
            base(indiceGlobalizacaoColuna, nomePropriedade, ehColunaVisivel)
        {
            this._queryLanguage = queryLang;
            this._tipoAbstratoDeDados = tipoDado;
        }

        /// <summary>
        /// No action and no query fragment, so the filter expression ends right after the bracketed
        /// name.
        /// </summary>
        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, TipoAbstratoDeDados tipoDado) :
            base(indiceGlobalizacaoColuna, nomePropriedade, true)
        {
            this._tipoAbstratoDeDados = tipoDado;
        }

        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, String nomePropriedade, TipoAbstratoDeDados tipoDado, bool ehColunaVisivel) :
            base(indiceGlobalizacaoColuna, nomePropriedade, ehColunaVisivel)
        {
            this._tipoAbstratoDeDados = tipoDado;
        }

        /// <summary>
        /// Propriedade and TipoDado are read in the chained call, so a null definer throws before
        /// this body stores it.
        /// </summary>
        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, IDefinidorPropriedade definidorPropriedade, string queryLang, bool ehColunavisivel) :
            this(indiceGlobalizacaoColuna, definidorPropriedade.Propriedade, definidorPropriedade.TipoDado, queryLang, ehColunavisivel)
        {
            _definidorPropriedade = definidorPropriedade;
        }

        public ObjetoPesquisaFiltro(String indiceGlobalizacaoColuna, IDefinidorPropriedade definidorPropriedade, AcaoPesquisaAbstrata acao) :
            this(indiceGlobalizacaoColuna, definidorPropriedade.Propriedade, definidorPropriedade.TipoDado, acao)
        {
            _definidorPropriedade = definidorPropriedade;
        }

        public bool ExisteAcaoRelacionada()
        {
            return _acaoRelacionada != null;
        }

        /// <summary>
        /// Meaningful only for objects built by the obsolete overloads.
        /// </summary>
        public ENMTiposDeDados ObtenhaTipoDadoPropriedade()
        {
            return _tipoDadoPropriedade;
        }

        /// <summary>
        /// Null for objects built by the obsolete overloads, since they never set it.
        /// </summary>
        public TipoAbstratoDeDados ObtenhaTipoAbstratoDeDados()
        {
            return _tipoAbstratoDeDados;
        }
    }
}

/*
 * Describes the searchable properties of a city as DefinidorPropriedadeAbstrato members with ids 1
 * and 2. Each static property builds a new definition from an id, a description and, optionally, a
 * data type.
 */
using JalteTia.Apresentacao.Pesquisa.TiposControle;
using JalteTia.Apresentacao.Pesquisa.TiposDados;
using JalteTia.DominioProblema.LigacaoObjetos;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    /// <summary>
    /// Enumerador das propriedades de Cidade
    /// </summary>
    public class EPropriedadeCidade : DefinidorPropriedadeAbstrato<EPropriedadeCidade>
    {
        /// <summary>
        /// These constructors are public, unlike the enumerators' ones, so callers can build
        /// definitions outside the static list. The overloads differ in whether a composite
        /// property path and a data type are passed.
        /// </summary>
        public EPropriedadeCidade(object id, string descricao, string propriedadeComposta, TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeCidade(object id, string descricao, TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeCidade(object id, string descricao)
            : base(id, descricao)
        { }

        public EPropriedadeCidade(object id)
            : base(id)
        { }

        /// <summary>
        /// Codigo
        /// </summary>
        public static EPropriedadeCidade Codigo
        {
            get { return new EPropriedadeCidade(1, "Codigo"); }
        }

        /// <summary>
        /// Nome
        /// </summary>
        public static EPropriedadeCidade Nome
        {
            // Nome carries a TipoDeDadosPadrao wrapping a TipoControleTextBox, and Codigo does
            // not; EPropriedadeEmpresa builds its Nome the same way.
            get { return new EPropriedadeCidade(2, "Nome", new TipoDeDadosPadrao(new TipoControleTextBox(100), true)); }
        }
    }
}

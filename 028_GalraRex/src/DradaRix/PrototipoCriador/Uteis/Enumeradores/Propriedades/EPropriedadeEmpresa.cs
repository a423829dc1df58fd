/*
 * Defines the searchable properties of a company as DefinidorPropriedadeAbstrato members with ids
 * 1 to 3. Each static property returns a new definition, and the city entry reaches into the
 * related object through a dotted property path.
 */
using JalteTia.Apresentacao.Pesquisa.TiposControle;
using JalteTia.Apresentacao.Pesquisa.TiposDados;
using JalteTia.DominioProblema.LigacaoObjetos;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    /// <summary>
    /// Enumerador das propriedades de Empresa
    /// </summary>
    public class EPropriedadeEmpresa : DefinidorPropriedadeAbstrato<EPropriedadeEmpresa>
    {
        public EPropriedadeEmpresa(object id, string descricao, string propriedadeComposta, TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeEmpresa( object id, string descricao, TipoAbstratoDeDados tipo)
            : base( id, descricao, tipo)
        {
        }

        public EPropriedadeEmpresa( object id, string descricao)
            : base( id, descricao)
        { }

        public EPropriedadeEmpresa( object id)
            : base( id)
        { }

        /// <summary>
        /// Codigo
        /// </summary>
        public static EPropriedadeEmpresa Codigo
        {
            get{ return new EPropriedadeEmpresa(1, "Codigo");}
        }

        /// <summary>
        /// Nome
        /// </summary>
        public static EPropriedadeEmpresa Nome
        {
            get { return new EPropriedadeEmpresa(2, "Nome", new TipoDeDadosPadrao(new TipoControleTextBox(100), true)); }
        }

        /// <summary>
        /// Cidade
        /// </summary>
        public static EPropriedadeEmpresa Cidade
        {
            // Cidade passes the composite path Cidade.Nome, so this entry points at the Nome of
            // the company's related Cidade rather than at a field of the company. The path is
            // plain text, so the compiler does not catch a rename of either property.
            get { return new EPropriedadeEmpresa(3, "Cidade", "Cidade.Nome", new TipoDeDadosPadrao(new TipoControleTextBox(100), true)); }
        }
    }
}

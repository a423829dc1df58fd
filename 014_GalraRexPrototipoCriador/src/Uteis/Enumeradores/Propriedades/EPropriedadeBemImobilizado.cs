/*
 * Describes the searchable properties of a fixed asset for the shared property definer base. Each
 * entry carries an id, a descricao string and a TipoAbstratoDeDados built from a text box control.
 * The constructor overloads hand their arguments straight to the base, so a definition may leave
 * out the composite path, the data type, or both. Each static property builds a new definition on
 * every read.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeBemImobilizado : DefinidorPropriedadeAbstrato<EPropriedadeBemImobilizado>
    {
        public EPropriedadeBemImobilizado(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeBemImobilizado(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeBemImobilizado(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeBemImobilizado(object id)
            : base(id)
        {
        }

        public static EPropriedadeBemImobilizado Codigo
        {
            get
            {
                return new EPropriedadeBemImobilizado(1, "Codigo", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }

        public static EPropriedadeBemImobilizado Nome
        {
            get
            {
                return new EPropriedadeBemImobilizado(3, "Nome", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }

        /// <summary>
        /// Produto adds the composite path "Produto.Nome" and passes 200 to the text box where the
        /// other entries pass 100. Its id is 2 while Nome has 3, so ids do not follow listing
        /// order.
        /// </summary>
        public static EPropriedadeBemImobilizado Produto
        {
            get
            {
                return new EPropriedadeBemImobilizado(2, "Produto","Produto.Nome", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(200), false));
            }
        }
    }
}

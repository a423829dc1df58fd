/*
 * Lists the searchable properties of a product for the shared property definer base. Codigo, with
 * id 1, carries no data type. Nome, with id 2, gets a text box with argument 100 and the true
 * flag. Each property read builds a new definition. EPropriedadeRegiao also builds values of this
 * type.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeProduto : DefinidorPropriedadeAbstrato<EPropriedadeProduto>
    {
        public EPropriedadeProduto(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeProduto(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeProduto(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeProduto(object id)
            : base(id)
        {
        }

        public static EPropriedadeProduto Codigo
        {
            get
            {
                // Codigo takes the id-and-descricao overload, so the base gets no data type.
                return new EPropriedadeProduto(1, "Codigo");
            }
        }

        public static EPropriedadeProduto Nome
        {
            get
            {
                return new EPropriedadeProduto(2, "Nome", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }
    }
}

/*
 * Lists the searchable properties of a product group for the shared property definer base. Codigo,
 * with id 1, carries no data type. Nome, with id 2, gets a text box with argument 100 and the true
 * flag. Constructors forward their arguments to the base unchanged. Each property read builds a
 * new definition.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeGrupoProduto : DefinidorPropriedadeAbstrato<EPropriedadeGrupoProduto>
    {
        public EPropriedadeGrupoProduto(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeGrupoProduto(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeGrupoProduto(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeGrupoProduto(object id)
            : base(id)
        {
        }

        public static EPropriedadeGrupoProduto Codigo
        {
            get
            {
                // Codigo uses the two-argument overload, so no control type is attached.
                return new EPropriedadeGrupoProduto(1, "Codigo");
            }
        }

        public static EPropriedadeGrupoProduto Nome
        {
            get
            {
                return new EPropriedadeGrupoProduto(2, "Nome", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }
    }
}

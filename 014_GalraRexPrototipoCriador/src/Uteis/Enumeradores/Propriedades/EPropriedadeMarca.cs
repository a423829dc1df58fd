/*
 * Lists the searchable properties of a brand for the shared property definer base, with the same
 * shape as the product group: Codigo without a data type and Nome with a text box. Every read
 * creates a new instance. The constructor overloads forward to the base.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeMarca : DefinidorPropriedadeAbstrato<EPropriedadeMarca>
    {
        public EPropriedadeMarca(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeMarca(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeMarca(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeMarca(object id)
            : base(id)
        {
        }

        public static EPropriedadeMarca Codigo
        {
            get
            {
                return new EPropriedadeMarca(1, "Codigo");
            }
        }

        public static EPropriedadeMarca Nome
        {
            get
            {
                // Nome passes 100 to the text box and true to TipoDeDadosPadrao, matching the
                // product and product group entries.
                return new EPropriedadeMarca(2, "Nome", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }
    }
}

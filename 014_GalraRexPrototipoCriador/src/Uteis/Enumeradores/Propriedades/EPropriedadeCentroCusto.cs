/*
 * Lists the searchable properties of a cost centre for the shared property definer base, each with
 * an id and a descricao string. The four constructor overloads forward to the base unchanged.
 * Every property read creates a fresh definition.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeCentroCusto : DefinidorPropriedadeAbstrato<EPropriedadeCentroCusto>
    {
        public EPropriedadeCentroCusto(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeCentroCusto(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeCentroCusto(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeCentroCusto(object id)
            : base(id)
        {
        }

        public static EPropriedadeCentroCusto Codigo
        {
            get
            {
                // Codigo uses the two-argument overload, so no data type is attached to it.
                return new EPropriedadeCentroCusto(1, "Codigo");
            }
        }

        public static EPropriedadeCentroCusto Nome
        {
            get
            {
                // Nome passes true as the second TipoDeDadosPadrao argument, while the fixed-asset
                // entries pass false.
                return new EPropriedadeCentroCusto(2, "Nome", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }
    }
}

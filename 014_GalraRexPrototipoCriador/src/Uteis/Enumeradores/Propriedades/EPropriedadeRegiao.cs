/*
 * Declares a property definer for regions whose constructors forward to the base. The base type
 * parameter is EPropriedadeProduto. Its Codigo and Nome properties create EPropriedadeProduto
 * values, so callers receive product definitions, not EPropriedadeRegiao ones.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeRegiao : DefinidorPropriedadeAbstrato<EPropriedadeProduto>
    {
        public EPropriedadeRegiao(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeRegiao(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeRegiao(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeRegiao(object id)
            : base(id)
        {
        }

        public static EPropriedadeProduto Codigo
        {
            get
            {
                return new EPropriedadeProduto(1, "Codigo");
            }
        }

        /// <summary>
        /// Nome passes the descricao "Descricao" with a text box of argument 100 and the true flag.
        /// Codigo passes only id 1 and "Codigo".
        /// </summary>
        public static EPropriedadeProduto Nome
        {
            get
            {
                return new EPropriedadeProduto(2, "Descricao", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }
    }
}

/*
 * Concrete data type that adds nothing to its base. Its two constructors forward either the
 * literal flag alone or a control type together with the flag.
 */
using JalteTia.Base;
using JalteTia.Apresentacao.Pesquisa.TiposControle;

namespace JalteTia.Apresentacao.Pesquisa.TiposDados
{
    public class TipoDeDadosPadrao : TipoAbstratoDeDados
    {
        public TipoDeDadosPadrao(bool ehLiteral) :
            base(ehLiteral)
        {
        }

        public TipoDeDadosPadrao(TipoControleAbstrato tipoControle, bool ehLiteral) :
            base(tipoControle, ehLiteral)
        {
        }
    }
}

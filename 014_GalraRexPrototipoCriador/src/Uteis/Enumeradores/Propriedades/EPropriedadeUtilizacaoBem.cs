/*
 * Lists the searchable properties of an asset usage record for the shared property definer base.
 * There are five entries with ids 1 to 5, all with a text box of argument 100 and the false flag.
 * BemImobilizado and CentroCusto also pass a composite path that reaches the name of a related
 * object. Each property read builds a new definition. The constructor overloads forward to the
 * base unchanged.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeUtilizacaoBem : DefinidorPropriedadeAbstrato<EPropriedadeUtilizacaoBem>
    {
        public EPropriedadeUtilizacaoBem(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeUtilizacaoBem(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeUtilizacaoBem(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeUtilizacaoBem(object id)
            : base(id)
        {
        }

        public static EPropriedadeUtilizacaoBem Codigo
        {
            get
            {
                return new EPropriedadeUtilizacaoBem(1, "Codigo", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }

        public static EPropriedadeUtilizacaoBem BemImobilizado
        {
            get
            {
                // Uses the four-argument overload: descricao "BemImobilizado" plus the composite
                // path "BemImobilizado.Nome".
                return new EPropriedadeUtilizacaoBem(2, "BemImobilizado", "BemImobilizado.Nome", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }

        public static EPropriedadeUtilizacaoBem CentroCusto
        {
            get
            {
                // Follows the same pattern as BemImobilizado, with the composite path
                // "CentroCusto.Nome".
                return new EPropriedadeUtilizacaoBem(3, "CentroCusto", "CentroCusto.Nome", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }

        public static EPropriedadeUtilizacaoBem FuncaoBem
        {
            get
            {
                // FuncaoBem passes the descricao "FuncaoDoBem", which differs from its property
                // name.
                return new EPropriedadeUtilizacaoBem(4, "FuncaoDoBem", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }

        public static EPropriedadeUtilizacaoBem VidaUtil
        {
            get
            {
                return new EPropriedadeUtilizacaoBem(5, "VidaUtil", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }
    }
}

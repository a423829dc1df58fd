/*
 * Property definitions for a period. Each static getter builds a new EPropriedadePeriodo with an
 * int Id from 1 to 5 and a name, and all but Codigo also get a TipoDeDadosPadrao wrapping a date
 * or text-box control type. Unlike the enumerators, its four constructors are public and mirror
 * the base-class overloads.
 */
using JalteTia.Apresentacao.Pesquisa.TiposControle;
using JalteTia.Apresentacao.Pesquisa.TiposDados;
using JalteTia.DominioProblema.LigacaoObjetos;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadePeriodo : DefinidorPropriedadeAbstrato<EPropriedadePeriodo>
    {
        public EPropriedadePeriodo(object id, string descricao, string propriedadeComposta, TipoAbstratoDeDados tipo) : base(id, descricao, propriedadeComposta, tipo) { }
        public EPropriedadePeriodo(object id, string descricao, TipoAbstratoDeDados tipo) : base(id, descricao, tipo) { }
        public EPropriedadePeriodo(object id, string descricao) : base(id, descricao) { }
        public EPropriedadePeriodo(object id) : base(id) { }

        public static EPropriedadePeriodo Codigo
        {
            // Uses the two-argument constructor, so Codigo is given no data type.
            get { return new EPropriedadePeriodo(1, "Codigo"); }
        }

        public static EPropriedadePeriodo Inicio
        {
            get { return new EPropriedadePeriodo(2, "Inicio", new TipoDeDadosPadrao(new TipoControleData(100), true)); }
        }

        public static EPropriedadePeriodo Termino
        {
            get { return new EPropriedadePeriodo(3, "Termino", new TipoDeDadosPadrao(new TipoControleData(100), true)); }
        }

        public static EPropriedadePeriodo Nome
        {
            get { return new EPropriedadePeriodo(4, "Nome", new TipoDeDadosPadrao(new TipoControleTextBox(200), true)); }
        }

        public static EPropriedadePeriodo Empresa
        {
            // This is the only member built with the four-argument overload; it passes the dotted
            // text "Empresa.Nome" as propriedadeComposta.
            get { return new EPropriedadePeriodo(5, "Empresa", "Empresa.Nome", new TipoDeDadosPadrao(new TipoControleTextBox(200), true)); }
        }


    }
}

/*
 * Defines the two filters for searching asset use: fixed asset and asset function. Each getter
 * returns a new instance.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class EFiltroPesquisaUtilizacaoBem : EnumeradorAbstrato<EFiltroPesquisaUtilizacaoBem>
    {
        protected EFiltroPesquisaUtilizacaoBem(object codigo, string nome) : base(codigo, nome) { }

        protected EFiltroPesquisaUtilizacaoBem(object codigo) : base(codigo) { }

        public static EFiltroPesquisaUtilizacaoBem BemImobilizado
        {
            // The codes here are the strings "0" and "1", not integers.
            get { return new EFiltroPesquisaUtilizacaoBem("0", "Bem Imobilizado"); }
        }

        public static EFiltroPesquisaUtilizacaoBem FuncaoDoBem
        {
            get { return new EFiltroPesquisaUtilizacaoBem("1", "Função do Bem"); }
        }
    }
}

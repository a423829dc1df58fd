/*
 * Describes a prescription search screen filtered by a code and a string date range, returning the
 * chosen IPrescricao.
 */
using System.Windows.Forms;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IPesquisaPrescricao : IPesquisa, ITela
    {
        IPrescricao ObtemResultado();

        BindingSource ObtenhaGrade();

		string CodigoPrescricao { get; set; }
        string DataInicial { get; set; }
        string DataFinal { get; set; }

        /// <summary>
        /// These return the filter dates, with excluirMascara choosing whether the mask characters
        /// are kept.
        /// </summary>
        string ValorFiltroDataInicial(bool excluirMascara);
        string ValorFiltroDataFinal(bool excluirMascara);
    }
}

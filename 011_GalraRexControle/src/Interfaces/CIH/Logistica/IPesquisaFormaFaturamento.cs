using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.Controle.Interfaces.CIH.Logistica
{
    public interface IPesquisaFormaFaturamento : ITela
    {
        /// <summary>
        /// Executa a consulta
        /// </summary>
        void ExecutaConsulta();

        /// <summary>
        /// Apresenta
        /// </summary>
        void Apresentar();

        /// <summary>
        /// Coloca o foco no grid
        /// </summary>
        void SetFocusGrade();

        /// <summary>
        /// OBJETO SELECIONADO NO GRID
        /// </summary>
        /// <returns></returns>
        IFormaFaturamentoGrade ObtemResultado();

        IList<IFormaFaturamentoGrade> ItensFormaFaturamento { get; set; }

        string BarraStatus { get; set; }

        EFiltrosPesquisa TipoFiltro();
    }
}

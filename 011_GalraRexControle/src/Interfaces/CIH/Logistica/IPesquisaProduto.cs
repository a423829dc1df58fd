using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Interfaces.CIH.Logistica
{
    public interface IPesquisaProduto : ITela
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
        IProduto ObtemResultado();

        IList<IProduto> ItensProduto { get; set; }

        string BarraStatus { get; set; }

        EFiltrosPesquisa TipoFiltro();
    }
}

/*
 * Service search screen contract, not built on IPesquisa: the caller runs the query, shows the
 * screen, moves focus to the grid, reads the filter type and status bar text, and takes one
 * IServicoGrade from the list in ItensServico.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa
{
    public interface IPesquisaServico
    {
        void ExecutaConsulta();
        void Apresentar();
        void SetFocusGrade();

        IServicoGrade ObtemResultado();

         IList<IServicoGrade> ItensServico { get; set; }
        string BarraStatus { get; set; }
        EFiltrosPesquisa TipoFiltro(); 
    }
}

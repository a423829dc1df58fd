/*
 * Address search screen. It supplies the filter text, filter type and neighbourhood that
 * ControladorPesquisaEndereco sends to the facade, plus the grid for the results.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System.Windows.Forms;

namespace DradaRix.Controle.Interfaces.CIH
{
    public interface IPesquisaEndereco : IPesquisa
    {
        IEndereco ObtemResultado();
        string ValorFiltro();
        EFiltrosPesquisa TipoFiltro();
        BindingSource ObtenhaGrade();
        IBairro ObtenhaBairro();
    }
}

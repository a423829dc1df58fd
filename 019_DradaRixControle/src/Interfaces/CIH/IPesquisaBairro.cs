/*
 * Neighbourhood search screen. It supplies the filter text, filter type and city that
 * ControladorPesquisaBairro sends to the address facade, plus the grid it fills.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System.Windows.Forms;

namespace DradaRix.Controle.Interfaces.CIH
{
    public interface IPesquisaBairro : IPesquisa
    {
        IBairro ObtemResultado();
        string ValorFiltro();
        EFiltrosPesquisa TipoFiltro();
        BindingSource ObtenhaGrade();
        ICidade ObtenhaCidade();
    }
}

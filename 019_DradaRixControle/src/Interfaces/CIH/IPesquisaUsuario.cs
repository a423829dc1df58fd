/*
 * User search screen contract: exposes one filter text with its filter type, accepts a data source
 * to display, and returns the selected ICredencial.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Seguranca.Interfaces;

namespace DradaRix.Controle.Interfaces.CIH
{
    public interface IPesquisaUsuario : IPesquisa, ITela
    {
        ICredencial ObtemResultado();
        string ValorFiltro();
        EFiltrosPesquisa TipoFiltro();

        object FonteDados { set; }
    }
}

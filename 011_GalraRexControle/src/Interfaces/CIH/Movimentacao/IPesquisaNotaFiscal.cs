/*
 * Invoice search contract on IPesquisa: the caller reads the filter type and value, sets a
 * write-only data source for the results and takes the chosen INotaFiscal from ObtemResultado.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao
{
    public interface IPesquisaNotaFiscal:
        IPesquisa
    {        
        INotaFiscal ObtemResultado();
        string ValorFiltro();
        EFiltrosPesquisa TipoFiltro();
        object FonteDados { set; }
    }
}

/*
 * Toolbar command that runs the screen's search. Only when Pesquisa returns true does it switch
 * the toolbar to a read-only state and put the screen in read-only mode; a false result leaves
 * both unchanged.
 */
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces;

using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Criadores;

namespace JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Comandos
{
  public class ComandoPesquisar : IComandoBarraFerramentas
  {
    private readonly IBarraFerramentas _barraFerramentas;
    private readonly IControlavelPorBarraFerramentas _tela;

    public ComandoPesquisar(IBarraFerramentas barraFerramentas, IControlavelPorBarraFerramentas tela)
    {
      _barraFerramentas = barraFerramentas;
      _tela = tela;
    }

    public void Executar()
    {
      if (_tela.Pesquisa())
      {
        IEstadoBarraFerramentas estado = CriadorEstadosBarraFerramentas.CrieEstadoSomenteLeitura();
        _barraFerramentas.Estado = estado;
        _tela.SomenteLeitura();
      }
    }

    public void Desfazer()
    {
      // A search cannot be undone; every call throws.
      throw new System.NotSupportedException();
    }
  }
}

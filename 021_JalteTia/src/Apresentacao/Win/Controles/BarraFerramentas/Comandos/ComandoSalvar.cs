/*
 * Toolbar command that saves the screen. Only when Salvar returns true does it set a read-only
 * toolbar state, reload the screen and then make it read-only; a failed save leaves the toolbar
 * and screen as they were.
 */
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Criadores;

using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Comandos
{
  public class ComandoSalvar : IComandoBarraFerramentas
  {
    private readonly IBarraFerramentas _barraFerramentas;
    private readonly IControlavelPorBarraFerramentas _tela;

    public ComandoSalvar(IBarraFerramentas barraFerramentas, IControlavelPorBarraFerramentas tela)
    {
      _barraFerramentas = barraFerramentas;
      _tela = tela;
    }

    public void Executar()
    {
      if (_tela.Salvar())
      {
        IEstadoBarraFerramentas estado = CriadorEstadosBarraFerramentas.CrieEstadoSomenteLeitura();
        _barraFerramentas.Estado = estado;
        _tela.Recarregar();
        _tela.SomenteLeitura();
      }
    }

    public void Desfazer()
    {
      // Undo is not supported; every call throws NotSupportedException.
      throw new System.NotSupportedException();
    }

  }
}

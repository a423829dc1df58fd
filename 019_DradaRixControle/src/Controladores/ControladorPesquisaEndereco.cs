/*
 * Backs an address search screen in the same way as the neighbourhood search. The screen is cast
 * to IPesquisaEndereco, and every call goes through a new address facade. The lookup methods walk
 * the chain from country to state, city and neighbourhood, so the screen can narrow the
 * neighbourhood it passes to the search.
 */
using DradaRix.Controle.Interfaces;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace DradaRix.Controle.Controladores
{
  public class ControladorPesquisaEndereco : IControladorPesquisaEndereco
  {
    private IPesquisaEndereco _tela;

    private IEndereco _endereco;

    public ControladorPesquisaEndereco(ITela tela)
    {
      // Throws InvalidCastException when the screen is not an IPesquisaEndereco.
      _tela = (IPesquisaEndereco)tela;
    }

    /// <summary>
    /// Fills the grid with the addresses of the screen's neighbourhood that match its filter; an
    /// empty filter skips the search, as in ControladorPesquisaBairro.
    /// </summary>
    public void PesquisaEndereco()
    {
      if (!string.IsNullOrEmpty(_tela.ValorFiltro()))
      {
        IFachadaEndereco fachada = CriadorFachadaEndereco.CrieFachadaEndereco();
        // Unlike the neighbourhood search, focus does not move to the grid afterwards, even when
        // rows are found.
        _tela.ObtenhaGrade().DataSource = fachada.ObtenhaEnderecos(_tela.ValorFiltro(), _tela.TipoFiltro(), _tela.ObtenhaBairro());
      }
    }

    public IList<IPais> ObtenhaPaises()
    {
      IFachadaEndereco fachada = CriadorFachadaEndereco.CrieFachadaEndereco();
      return fachada.ObtenhaPaises();
    }

    public IList<IEstado> ObtenhaEstados(IPais pais)
    {
      IFachadaEndereco fachada = CriadorFachadaEndereco.CrieFachadaEndereco();
      return fachada.ObtenhaEstados(pais);
    }

    public IList<ICidade> ObtenhaCidades(IEstado estado)
    {
      IFachadaEndereco fachada = CriadorFachadaEndereco.CrieFachadaEndereco();
      return fachada.ObtenhaCidades(estado);
    }

    /// <summary>
    /// Gives the neighbourhoods of one city, the level below ObtenhaCidades in the lookup chain.
    /// </summary>
    public IList<IBairro> ObtenhaBairros(ICidade cidade)
    {
      IFachadaEndereco fachada = CriadorFachadaEndereco.CrieFachadaEndereco();
      return fachada.ObtenhaBairros(cidade);
    }

  }
}

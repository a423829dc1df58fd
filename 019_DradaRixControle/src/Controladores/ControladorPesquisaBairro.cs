/*
 * Drives a neighbourhood search screen. The screen is cast to IPesquisaBairro, and its filter
 * text, filter type and city go to the address facade, whose result becomes the grid's data
 * source. The other methods fill the country, state and city choices the screen needs, each
 * through a new facade, and supply a fixed default city.
 */
using DradaRix.Controle.Interfaces;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;

namespace DradaRix.Controle.Controladores
{
    public class ControladorPesquisaBairro : IControladorPesquisaBairro
    {
        private IPesquisaBairro _tela;

        public ControladorPesquisaBairro(ITela tela)
        {
            // The cast throws InvalidCastException if the screen does not implement
            // IPesquisaBairro, so a wrong screen fails when the controller is built rather than at
            // search time.
            _tela = (IPesquisaBairro)tela;
        }

        public void PesquisaBairro()
        {
            // A null or empty filter leaves the grid as it was instead of running an unfiltered
            // query.
            if (!string.IsNullOrEmpty(_tela.ValorFiltro()))
            {
                IFachadaEndereco fachada = CriadorFachadaEndereco.CrieFachadaEndereco();
                _tela.ObtenhaGrade().DataSource = (fachada.ObtenhaBairros(_tela.ValorFiltro(), _tela.TipoFiltro(), _tela.ObtenhaCidade()));
                // Focus moves to the grid only when at least one row came back.
                if (_tela.ObtenhaGrade().Count > 0) 
                    _tela.SetFocusGrade();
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
        /// Builds the default from fixed values, with no facade lookup. Each call returns new
        /// objects that link the city to its state and the state to its country.
        /// </summary>
        public ICidade ObtenhaCidadeDefault()
        {
          IPais pais = CriadorConceitosPessoa.CriePais();
          pais.Codigo = 1058;
          pais.Descricao = "BRASIL";

          IEstado estado = CriadorConceitosPessoa.CrieEstado();
          estado.Codigo = 52;
          estado.Descricao = "GOIAS";
          estado.Sigla = "GO";
          estado.Pais = pais;

          ICidade cidade = CriadorConceitosPessoa.CrieCidade();
          cidade.Codigo = 5208707;
          cidade.Nome = "GOIÂNIA";
          cidade.Estado = estado;

          return cidade;
        }
    }
}

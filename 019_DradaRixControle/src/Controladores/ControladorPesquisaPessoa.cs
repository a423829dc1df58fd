/*
 * Runs person searches for a screen with three filter boxes: name, CPF and CNPJ. The filter type
 * chosen on the screen decides which box's text goes to the person facade, and the result fills
 * the grid. An optional person type, fixed at construction, limits the search and decides which
 * value boxes ExibirControlesValorPesquisa shows. Without that type all three boxes are offered. A
 * second PesquisaPessoa overload takes the type on each call instead of using the stored one.
 */
using DradaRix.Controle.Interfaces;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace DradaRix.Controle.Controladores
{
    public class ControladorPesquisaPessoa : IControladorPesquisaPessoa
    {
        private IPesquisaPessoa _tela;
        /// <summary>
        /// Not assigned by the one-argument constructor. ExibirControlesValorPesquisa checks for
        /// that case with ETipoPessoa.IsNull.
        /// </summary>
        private ETipoPessoa _tipo;

        public ControladorPesquisaPessoa(ITela tela)
        {
            _tela = (IPesquisaPessoa)tela;
        }
        public ControladorPesquisaPessoa(ITela tela, ETipoPessoa tipo)
            : this(tela)
        {
            _tipo = tipo;
        }

        public void PesquisaPessoa()
        {
            // The search runs when any of the three boxes has text, even if it is not the box of
            // the chosen filter type. ObtenhaValorFiltro then sends that type's box, which may be
            // empty. For example, text only in the name box with the CPF filter selected searches
            // with an empty CPF.
            if (!string.IsNullOrEmpty(_tela.ValorFiltroNome()) || !string.IsNullOrEmpty(_tela.ValorFiltroCPF()) || !string.IsNullOrEmpty(_tela.ValorFiltroCNPJ()))
            {
                IFachadaPessoa fachada = CriadorFachadaPessoa.CrieFachadaPessoa();
                _tela.ObtenhaGrade().DataSource = (fachada.ObtenhaPessoas(ObtenhaValorFiltro(), _tela.TipoFiltro(), false, _tipo));
                if (_tela.ObtenhaGrade().Count > 0)
                    _tela.SetFocusGrade();
            }
        }

        public IPessoa ConsultarPessoa(long idPessoa)
        {
            IFachadaPessoa fachada = CriadorFachadaPessoa.CrieFachadaPessoa();
            return fachada.ObtenhaPessoa(idPessoa);
        }

        public void ExibirControlesValorPesquisa()
        {
          switch (_tela.TipoFiltro().Identificador)
          {
            case EFiltrosPesquisa.FILTRO_NOME:
              _tela.ExibaControleValorPesquisaNome();
              break;
            case EFiltrosPesquisa.FILTRO_CPF:
              // With no stored type the CPF box is shown. With a stored type it is shown only for
              // Fisica, so a controller built for Juridica never calls
              // ExibaControleValorPesquisaCPF.
              if (ETipoPessoa.IsNull(_tipo))
                _tela.ExibaControleValorPesquisaCPF();
              else if (_tipo.Equals(ETipoPessoa.Fisica))
                _tela.ExibaControleValorPesquisaCPF();
              break;
            case EFiltrosPesquisa.FILTRO_CNPJ:
              // Same rule as CPF: the CNPJ box is shown only when no type is stored or the stored
              // type is Juridica.
              if (ETipoPessoa.IsNull(_tipo))
                _tela.ExibaControleValorPesquisaCNPJ();
              else if (_tipo.Equals(ETipoPessoa.Juridica))
                _tela.ExibaControleValorPesquisaCNPJ();
              break;
          }
        }

        /// <summary>
        /// Same steps as PesquisaPessoa() but with the type given by the caller. The stored _tipo
        /// is ignored here.
        /// </summary>
        public void PesquisaPessoa(ETipoPessoa tipo)
        {
            if (!string.IsNullOrEmpty(_tela.ValorFiltroNome()) || !string.IsNullOrEmpty(_tela.ValorFiltroCPF()) || !string.IsNullOrEmpty(_tela.ValorFiltroCNPJ()))
            {
                IFachadaPessoa fachada = CriadorFachadaPessoa.CrieFachadaPessoa();
                _tela.ObtenhaGrade().DataSource = (fachada.ObtenhaPessoas(ObtenhaValorFiltro(), _tela.TipoFiltro(), false, tipo));
                if (_tela.ObtenhaGrade().Count > 0)
                    _tela.SetFocusGrade();
            }
        }
        private string ObtenhaValorFiltro()
        {
          switch (_tela.TipoFiltro().Identificador)
          {
            case EFiltrosPesquisa.FILTRO_NOME:
              return _tela.ValorFiltroNome();
            case EFiltrosPesquisa.FILTRO_CPF:
              return _tela.ValorFiltroCPF();
            case EFiltrosPesquisa.FILTRO_CNPJ:
              return _tela.ValorFiltroCNPJ();
            // A filter type outside the three known ones yields an empty search value.
            default:
              return string.Empty;
          }
        }
    }
}

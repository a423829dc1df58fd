/*
 * Drives the screen that emits the acceptance or cancellation term for a technical responsible at
 * a chosen company. CarregueEmpresas fills the company list that ApresentarTermoAceiteCancelamento
 * later searches by the selected code. BuscaRT sets the technical responsible it prints, so both
 * must run before the term is emitted, and ValidaDadosEmissaoTermo checks the latter. The term is
 * refused when the responsible's person is not an individual.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.Controle.Controladores
{
    public class ControladorFrmTermoAceiteCancelamentoResponsavelTecnico : IControladorFrmTermoAceiteCancelamentoResponsavelTecnico
    {
        #region Atributos

        private IFrmTermoAceiteCancelamentoResponsavelTecnico _tela;
        /// <summary>
        /// Set by BuscaRT; null until a lookup finds a record.
        /// </summary>
        private IResponsavelTecnico _responsavelTecnico;

        /// <summary>
        /// Filled by CarregueEmpresas and searched when the term is emitted.
        /// </summary>
        private IList<IEmpresa> _listaEmpresas;

        #endregion

        #region Construtor

        public ControladorFrmTermoAceiteCancelamentoResponsavelTecnico(ITela tela)
        {
            _tela = (IFrmTermoAceiteCancelamentoResponsavelTecnico)tela;
        }

        #endregion

        #region IControladorFrmTermoAceiteCancelamentoResponsavelTecnico Members

        public void ApresentarTermoAceiteCancelamento()
        {
            // Reads _responsavelTecnico.Pessoa directly, so it throws when no technical
            // responsible is loaded; the is test is also false for a null person, which gets the
            // warning.
            if(!(_responsavelTecnico.Pessoa is IPessoaFisica))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Inconsistencia de cadastro!", "A pessoa do responsável técnico não é uma pessoa física, \r\n favor entrar em contato com o administrador para corrigir a inconsistência."
                                                               , EnumeradorTipoMensagem.ADVERTENCIA);
                return;
            }
            // The cast lets List.Find pick the company whose code matches the selection; Find
            // returns null when none matches, and that null is passed on to the screen.
            var empresa = ((List<IEmpresa>)_listaEmpresas).Find(e => e.Codigo == _tela.ObtenhaCodigoEmpresaSelecionada());
            // The term date is parsed from the screen text with the current culture.
            _tela.EmitirTermoAceiteCancelamento(empresa, _responsavelTecnico, DateTime.Parse(_tela.DataTermo), _tela.TipoTermo);
        }

        public void CarregueEmpresas()
        {
            IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
            _listaEmpresas = fachadaEmpresa.ObtenhaEmpresas();
            _tela.CarregueListaEmpresas(_listaEmpresas);
        }

        public void BuscaRT(IPesquisaResponsavelTecnico formPesquisa)
        {
            // A typed code is looked up directly; an empty field opens the search form, and a null
            // result from either path leaves the screen unchanged.
            if (_tela.CodigoRT != string.Empty)
            {
                _responsavelTecnico = CriadorConceitosRastreabilidade.CrieResponsavelTecnico();
                _responsavelTecnico.Codigo = Int64.Parse(_tela.CodigoRT);
                IFachadaResponsavelTecnico fachada = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico();
                _responsavelTecnico = fachada.ObtenhaResponsavelTecnico(_responsavelTecnico);
            }
            else
            {
                formPesquisa.Apresentar();
                _responsavelTecnico = formPesquisa.ObtemResultado();
            }
            if (_responsavelTecnico != null) ExibeResponsavelTecnico(_responsavelTecnico);
        }

        public void DefinirEmpresa(String strCodigo)
        {
            // Int64.Parse throws on a non-numeric code; the consulted company is placed on the
            // authentication object.
            Int64 codigo = Int64.Parse(strCodigo);
            IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
            IEmpresa empresa = fachadaEmpresa.Consultar(codigo);
            CriadorConceitosIdentidadeAcesso.CrieAutenticacao().Empresa = empresa;
        }

        public Boolean ValidaDadosEmissaoTermo()
        {
            if (_responsavelTecnico == null)
            {
                System.Windows.Forms.MessageBox.Show("Responsável Técnico não selecionado.", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        #endregion

        #region Métodos

        private void ExibeResponsavelTecnico(IResponsavelTecnico responsavelTecnico)
        {
            // Besides filling the screen, this stores the record that ValidaDadosEmissaoTermo and
            // ApresentarTermoAceiteCancelamento later read.
            _responsavelTecnico = responsavelTecnico;
            _tela.CodigoRT = _responsavelTecnico.Codigo.ToString();
            _tela.NomeRT = _responsavelTecnico.Nome;
        }

        #endregion
    }
}

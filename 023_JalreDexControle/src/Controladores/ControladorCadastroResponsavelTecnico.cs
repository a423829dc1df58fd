/*
 * Drives the technical-responsible registration screen. It loads a record either by a typed code
 * or through a search form, copies it onto the screen, and on save builds a fresh record from the
 * screen fields. That record goes to the facade as an insert or an update. The loaded record in
 * _responsavelTecnico and the linked user credential in _credencial are the state shared across
 * calls. Whether _responsavelTecnico is null at save time decides insert versus update. Validation
 * gathers messages into two lists for the screen, and LimparTela resets the screen and all this
 * state after a save or delete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using ICadastroResponsavelTecnico=JalreDex.Controle.Interfaces.CIH.ICadastroResponsavelTecnico;
using IControladorCadastroResponsavelTecnico=JalreDex.Controle.Interfaces.Controladores.IControladorCadastroResponsavelTecnico;
using IPesquisaUsuario=DradaRix.Controle.Interfaces.CIH.IPesquisaUsuario;
using IPesquisaResponsavelTecnico=JalreDex.Controle.Interfaces.CIH.IPesquisaResponsavelTecnico;
using JalteTia.Seguranca.Interfaces;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.Controle.Controladores
{
    public class ControladorCadastroResponsavelTecnico : IControladorCadastroResponsavelTecnico
    {
        #region Atributos

        /// <summary>
        /// The screen given to the constructor, cast once to this screen's interface; every read
        /// and write of form values goes through it.
        /// </summary>
        private ICadastroResponsavelTecnico _tela;
        /// <summary>
        /// Record loaded by BuscaRT and null after LimparTela; null at save time means a new
        /// record, non-null means an update.
        /// </summary>
        private IResponsavelTecnico _responsavelTecnico;
        /// <summary>
        /// User credential tied to the record, set by BuscaUsuario or when a record is shown;
        /// DadosTelaOK refuses the save while it is null.
        /// </summary>
        private ICredencial _credencial;
        /// <summary>
        /// Validation messages for the record's own fields and for the person sub-screen, rebuilt
        /// on each DadosTelaOK call and shown separately by the screen.
        /// </summary>
        private IList<String> _inconsistenciasResponsavel;
        private IList<String> _inconsistenciasPessoa;

        #endregion

        #region Construtor

        public ControladorCadastroResponsavelTecnico(ITela tela)
        {
            // The cast throws InvalidCastException if the given screen does not implement the
            // registration screen interface.
            _tela = (ICadastroResponsavelTecnico)tela;
        }

        #endregion

        #region IControladorCadastroResponsavelTecnico Members

        public IResponsavelTecnico ResponsavelTecnico
        {
            get { return _responsavelTecnico; }
        }

        public void DefinirEmpresa(String strCodigo)
        {
            // Int64.Parse throws on an empty or non-numeric code, so the caller must pass a
            // numeric string; the consulted company is then placed on the authentication object.
            Int64 codigo = Int64.Parse(strCodigo);
            IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
            IEmpresa empresa = fachadaEmpresa.Consultar(codigo);
            CriadorConceitosIdentidadeAcesso.CrieAutenticacao().Empresa = empresa;
        }

        public void BuscaUsuario(IPesquisaUsuario formPesquisa)
        {
            // A typed user code is looked up directly, and an empty field opens the search form
            // instead. The credential built with two empty strings only carries the parsed code
            // into the facade lookup, which replaces it.
            if (_tela.CodigoUsuario != string.Empty)
            {
                _credencial = CriadorConceitosPessoa.CrieCredencial("", "");
                _credencial.Codigo = Int64.Parse(_tela.CodigoUsuario);
                IFachadaCredencial fachadaCredencial = CriadorFachadaCredencial.Crie();
                _credencial = fachadaCredencial.ObtenhaCredencial(_credencial.Codigo);
            }
            else
            {
                formPesquisa.Apresentar();
                _credencial = formPesquisa.ObtemResultado();
            }
            // A null result, from an empty search or an unknown code, leaves the screen's user
            // fields unchanged.
            if (_credencial != null) ExibeUsuario(_credencial);
        }

        public void BuscaRT(IPesquisaResponsavelTecnico formPesquisa)
        {
            bool usuarioCancelou = false;
            // Same two paths as BuscaUsuario: a typed code is looked up directly, an empty field
            // opens the search form.
            if (!String.IsNullOrEmpty(_tela.CodigoPesquisaRT))
            {
                _responsavelTecnico = CriadorPapeisPessoa.CrieResponsavelTecnico();
                _responsavelTecnico.Codigo = Int64.Parse(_tela.CodigoPesquisaRT);
                IFachadaResponsavelTecnico fachada = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico();
                _responsavelTecnico = fachada.ObtenhaResponsavelTecnico(_responsavelTecnico);
            }
            else
            {
                formPesquisa.Apresentar();
                _responsavelTecnico = formPesquisa.ObtemResultado();
                // Set on every search-form path, so the alert below appears only when a typed code
                // finds no record; an empty search result shows nothing.
                usuarioCancelou = true;
            }
            if (_responsavelTecnico != null)
            {
                AjudanteCaracterizacaoCIH();
            }
            else if (!usuarioCancelou)
                MessageBox.Show("Responsável Técnico não cadastrado.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        public void SalvarResponsavel()
        {
            // Stops before touching the facade when any validation message was produced; the
            // screen has then already shown them.
            if (!DadosTelaOK()) return;

            IFachadaResponsavelTecnico fachada = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico();

            // Both branches rebuild _responsavelTecnico from the screen, but the null test runs
            // first, so it reflects whether BuscaRT had loaded a record.
            if (_responsavelTecnico == null)
            {
                AjudanteCaracterizacaoBPO();
                fachada.SalvarResponsavelTecnico(_responsavelTecnico);
            }
            else
            {
                AjudanteCaracterizacaoBPO();
                fachada.AlterarResponsavelTecnico(_responsavelTecnico);
            }
            // Clearing after the facade call also nulls _responsavelTecnico, so the next save
            // counts as a new record.
            LimparTela();
        }

        public void ExcluirResponsavel()
        {
            // Nothing happens when no record is loaded or the user answers No; the ||
            // short-circuit means the question is only asked when a record exists.
            if (_responsavelTecnico == null ||
                MessageBox.Show(null, "Deseja realmente excluir este responsável técnico?", "Alerta",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            IFachadaResponsavelTecnico fachada = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico();

            // A false return means the facade refused the delete; the screen and loaded record are
            // kept so the user still sees it.
            if (!fachada.ExcluirResponsavelTecnico(_responsavelTecnico))
            {
                MessageBox.Show("Responsável Técnico não pode ser excluído, pois está associado com outras entidades.", "Alerta",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            };
            LimparTela();
        }

        public void LimparTela()
        {
            _tela.CodigoRT = 0;
            _tela.CodigoPesquisaRT = "";
            _tela.Orgao = string.Empty;
            // Resets link and education level to fixed values and both validity dates to today's
            // short date in the current culture, which AjudanteCaracterizacaoBPO later parses back
            // with DateTime.Parse.
            _tela.VinculoEmpresa = EVinculoResponsavelTecnico.SocioProprietario;
            _tela.NivelFormacao = ENivelFormacaoResponsavelTecnico.TecnicoOptica;
            _tela.DataInicialVigencia = DateTime.Now.ToShortDateString();
            _tela.DataFinalVigencia = DateTime.Now.ToShortDateString();
            _tela.CaminhoImagemAssinatura = string.Empty;
            _tela.ImagemAssinatura = null;
            _tela.TelaPessoa.Limpar();
            _tela.CodigoUsuario = string.Empty;
            _tela.NomeUsuario = string.Empty;
            // Dropping the loaded record and credential makes the next SalvarResponsavel an insert
            // and makes validation require a user again.
            _responsavelTecnico = null;
            _credencial = null;
            _inconsistenciasResponsavel = null;
            _inconsistenciasPessoa = null;
        }

        #endregion

        #region Métodos

        private void AjudanteCaracterizacaoBPO()
        {
            // Builds a new object instead of editing the loaded one; for an update the identity
            // comes only from the screen's CodigoRT, which AjudanteCaracterizacaoCIH filled when
            // the record was shown and LimparTela sets to 0.
            _responsavelTecnico = CriadorConceitosRastreabilidade.CrieResponsavelTecnico();
            _responsavelTecnico.Codigo = _tela.CodigoRT;
            _responsavelTecnico.RegOrgao = _tela.Orgao;
            _responsavelTecnico.VinculoEmpresa = _tela.VinculoEmpresa;
            _responsavelTecnico.NivelFormacao = _tela.NivelFormacao;
            _responsavelTecnico.DataInicialVigencia = DateTime.Parse(_tela.DataInicialVigencia);
            _responsavelTecnico.DataFinalVigencia = DateTime.Parse(_tela.DataFinalVigencia);
            // The signature path is stored with forward slashes, for example C:\img\rt.png becomes
            // C:/img/rt.png; AjudanteCaracterizacaoCIH turns it back.
            _responsavelTecnico.ImagemAssinatura = _tela.CaminhoImagemAssinatura.Replace(@"\", @"/");
            _responsavelTecnico.Pessoa = _tela.Pessoa;
            _responsavelTecnico.Credencial = _credencial;
        }

        private void AjudanteCaracterizacaoCIH()
        {
            _tela.CodigoRT = _responsavelTecnico.Codigo;
            _tela.CodigoPesquisaRT = _responsavelTecnico.Codigo.ToString();
            _tela.Orgao = _responsavelTecnico.RegOrgao;
            _tela.VinculoEmpresa = _responsavelTecnico.VinculoEmpresa;
            _tela.NivelFormacao = _responsavelTecnico.NivelFormacao;
            _tela.DataInicialVigencia = _responsavelTecnico.DataInicialVigencia.ToShortDateString();
            _tela.DataFinalVigencia = _responsavelTecnico.DataFinalVigencia.ToShortDateString();
            // Path and picture are shown only when the stored file exists on this machine;
            // otherwise the screen gets an empty path and no image.
            _tela.CaminhoImagemAssinatura = File.Exists(_responsavelTecnico.ImagemAssinatura) ? _responsavelTecnico.ImagemAssinatura.Replace("/", @"\") : string.Empty;
            _tela.ImagemAssinatura = !(String.IsNullOrEmpty(_responsavelTecnico.ImagemAssinatura) || !File.Exists(_responsavelTecnico.ImagemAssinatura)) ? new System.Drawing.Bitmap(_responsavelTecnico.ImagemAssinatura) : null;
            _tela.TelaPessoa.HabilitaControlesTipoPessoa();
            _tela.Pessoa = _responsavelTecnico.Pessoa;
            // Also refreshes _credencial from the record, so a loaded record passes the user check
            // in DadosTelaOK without a separate BuscaUsuario.
            ExibeUsuario(_responsavelTecnico.Credencial);
        }

        private void ExibeUsuario(ICredencial credencial)
        {
            _credencial = credencial;
            _tela.CodigoUsuario = _credencial.Codigo.ToString();
            _tela.NomeUsuario = _credencial.Login;
        }

        #endregion

        #region Validações

        private Boolean DadosTelaOK()
        {
            _inconsistenciasResponsavel = new List<String>();
            _inconsistenciasPessoa = new List<String>();

            // Only two record fields are checked here, an empty Reg/Órgão and a missing user;
            // person problems come from the person sub-screen's own list.
            if (_tela.Orgao == string.Empty)
            {
                _inconsistenciasResponsavel.Add("Reg/Órgão não informado.");
            }
            if (_credencial == null)
            {
                _inconsistenciasResponsavel.Add("Usuário não informado.");
            }
            if (_tela.TelaPessoa.Inconsistencias.Count > 0)
            {
                foreach (string s in _tela.TelaPessoa.Inconsistencias)
                {
                    _inconsistenciasPessoa.Add(s);
                }
            }

            if (_inconsistenciasResponsavel.Count > 0 || _inconsistenciasPessoa.Count > 0)
            {
                // Both lists go to the screen together, so every problem is shown in one pass
                // rather than stopping at the first.
                _tela.ExibaInconsistencias(_inconsistenciasResponsavel, _inconsistenciasPessoa);
                return false;
            }
            return true;
        }

        #endregion
    }
}

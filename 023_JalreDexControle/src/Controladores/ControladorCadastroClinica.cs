/*
 * Controls the clinic registration screen, where lookup is the only filled-in operation.
 * BuscaClinica either fetches a clinic through the clinic facade using the code typed on the
 * screen, or opens a search form and takes its result. It then copies the clinic's code and name
 * back into the screen.
 */
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System.Windows.Forms;
using JalreDex.Controle.Uteis;

namespace JalreDex.Controle.Controladores
{
    public class ControladorCadastroClinica : IControladorCadastroClinica
    {
        private ICadastroClinica _tela;
        /// <summary>
        /// The clinic last found by BuscaClinica; null after a failed lookup or an empty search
        /// result.
        /// </summary>
        private IClinica _clinica;
        private IPrescritor _medico;
        private IList<string> _inconsistencias;

        #region Construtor
        public ControladorCadastroClinica(ITela tela)
        {
            // The screen passed in must implement ICadastroClinica for this cast to succeed.
            _tela = (ICadastroClinica)tela;
        }
        #endregion

        #region Implementação de IControladorCadastroClinica
        public IPrescritor Prescritor
        {
            get { return _medico; }
            set { _medico = value; }
        }

        /// <summary>
        /// Apresenta os campos de pesquisa da CIH
        /// </summary>
        public void ExibirTelaInicial()
        {
            _tela.ExibaTelaInicial();
        }

        public void AdicionarClinica()
        {
        }

        public void RemoverClinica()
        {
        }

        public void AtualizarClinica()
        {
        }

        public void AjudanteCaracterizacaoBPOClinica()
        {
        }

        public void AjudanteCaracterizacaoCIHClinica()
        {
        }

        public void LimparTela()
        {
        }

        /// <summary>
        /// Executa a pesquisa do objeto
        /// </summary>
        /// <param name="formPesquisa"></param>
        public void BuscaClinica(IPesquisaClinica formPesquisa)
        {
            // Records whether the search form was used, so the not-found message appears only for
            // a typed code; closing the search without a choice shows nothing.
            bool foiPesquisado = false;

            if (!string.IsNullOrEmpty(_tela.Codigo))
            {
                _clinica = CriadorPapeisPessoa.CrieClinica();
                // The typed code must be numeric or long.Parse throws. Only the code is set on the
                // probe object sent to the facade.
                _clinica.Codigo = long.Parse(_tela.Codigo);

                IFachadaClinica _fachadaClinica = CriadorFachadaClinica.CrieFachadaClinica();
                _clinica = _fachadaClinica.Consultar(_clinica);

            }
            else
            {
                formPesquisa.Apresentar();
                _clinica = formPesquisa.ObtemResultado();
                foiPesquisado = true;
            }

            // Either path can return null, in which case the screen fields are left unchanged.
            if (_clinica != null)
            {
                AjudanteCaracterizacaoCIH();
            }
            else if (!foiPesquisado)
                MessageBox.Show("Clínica não cadastrada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Métodos privados
        private void AjudanteCaracterizacaoCIH()
        {
            // Writes the code back as text, the same form in which the screen's code field is
            // read.
            _tela.Codigo = _clinica.Codigo.ToString();
            _tela.Nome = _clinica.Nome;
        }
        #endregion
    }
}

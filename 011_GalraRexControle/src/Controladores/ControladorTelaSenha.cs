/*
 * Drives a password-authorization screen. A user is chosen either by a typed code or through a
 * search screen; the password is then checked, and the facade verifies that user's right to the
 * permission the screen requests. The chosen credential stays in _usuario between calls, so a
 * lookup must come before ObterPermissao. When permission is granted, a password log is saved with
 * the calling screen's name, its log message and the reason the screen supplies, and the screen
 * closes. Otherwise the screen is told that the user lacks the permission.
 */
using GalraRex.Controle.Interfaces.CIH.Autenticacao;
using GalraRex.Controle.Interfaces.Controladores.Autenticacao;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Autenticacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Seguranca.Interfaces;

namespace GalraRex.Controle.Controladores
{
    public class ControladorTelaSenha : IControladorTelaSenha
    {
        private ITelaSenha _tela;

        /// <summary>
        /// Holds the credential chosen by either lookup; null means no user is selected, which
        /// ValidarCampos rejects.
        /// </summary>
        private ICredencial _usuario;

        public ControladorTelaSenha(ITela tela)
        {
            _tela = (ITelaSenha)tela;
        }

        public void PesquisarUsuario()
        {
            long cod;
            // Text that is not a valid long, such as empty text or letters, clears the current
            // user instead of querying.
            if (long.TryParse(_tela.CodigoUsuario, out cod))
            {
                IFachadaCredencial fachada = CriadorFachadaCredencial.Crie();
                ICredencial credencial = fachada.ObtenhaCredencial(cod);
                if (credencial != null)
                {
                    _usuario = credencial;
                    // The code field is rewritten from the credential, so the screen shows the
                    // code as it is stored.
                    _tela.CodigoUsuario = _usuario.Codigo.ToString();
                    _tela.NomeUsuario = _usuario.Login;
                }
                else
                {
                    LimpaUsuario();
                }
            }
            else
            {
                LimpaUsuario();
            }
        }

        //limpa o nome do usuário da tela e a sua credencial
        private void LimpaUsuario()
        {
            _tela.NomeUsuario = string.Empty;
            _usuario = null;
        }

        /// <summary>
        /// Unlike the code lookup, a search that returns null keeps any user selected earlier.
        /// </summary>
        public void PesquisarUsuario(IPesquisaUsuario tela)
        {
            tela.Apresentar();
            ICredencial credencial = tela.ObtemResultado();
            if (credencial != null)
            {
                _usuario = credencial;
                _tela.CodigoUsuario = _usuario.Codigo.ToString();
                _tela.NomeUsuario = _usuario.Login;
            }
        }

        public void ObterPermissao()
        {
            if (!ValidarCampos())
                return;
            IFachadaCredencial fachada = CriadorFachadaCredencial.Crie();
            bool temPermissao = fachada.VerifiquePermissao(_usuario.Codigo, _tela.Permissao);
            if (temPermissao)
            {
                _tela.PermissaoConcedida = true;

                // The reason is requested only after permission is confirmed, and it becomes the
                // log's observations.
                string Motivo = _tela.ObtenhaMotivo();

                ILogSenha log = CriadorConceitosLog.CrieLogSenha();
                log.NomeTela = _tela.NomeTelaChamadora;
                log.Usuario = _usuario;
                log.Historico = _tela.MensagemLog;
                log.DataHora = System.DateTime.Now;
                log.Observacoes = Motivo;

                IFachadaLog fachadaLog = CriadorFachadaLog.Crie();
                fachadaLog.SalvarLogSenha(log);

                _tela.Fechar();
            }
            else
            {
                _tela.PermissaoConcedida = false;
                _tela.Avisar(string.Format("Usuário {0} não possui esta permissão.", _usuario.Login));
            }
        }

        private bool ValidarCampos()
        {
            // The checks run in order and stop at the first failure: selected user, non-empty
            // password, then password match. Only one warning is shown per attempt.
            if (_usuario == null)
            {
                _tela.Avisar("Selecione o usuário.");
                return false;
            }
            if (_tela.Senha.Equals(string.Empty))
            {
                _tela.Avisar("Digite a senha.");
                return false;
            }
            if (!CriadorConceitosIdentidadeAcesso.CrieAutenticacao().AutenticacaoLegada(_usuario, _tela.Senha))
            {
                _tela.Avisar("Usuário e senha não conferem.");
                return false;
            }
            return true;
        }

    }
}

/*
 * Describes a password prompt screen. Before Apresentar a caller can set the user, Permissao, the
 * calling screen's name and a log message. Afterwards it can read PermissaoConcedida and
 * ObtenhaMotivo.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Autenticacao
{
    public interface ITelaSenha : ITela
    {
        void Apresentar();

        void Fechar();

        string ObtenhaMotivo();

        #region PROPRIEDADES

        string CodigoUsuario { get; set; }

        /// <summary>
        /// Write-only, so the screen can show this name but callers cannot read it back.
        /// </summary>
        string NomeUsuario { set; }

        string Senha { get; set; }

        ETipoPermissao Permissao { get; set; }

        string NomeTelaChamadora { get; set; }

        string MensagemLog { get; set; }

        bool PermissaoConcedida { get; set; }

        #endregion PROPRIEDADES

        void Avisar(string aviso);
    }
}

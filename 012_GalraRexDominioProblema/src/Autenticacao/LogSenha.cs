/*
 * Holds one serializable log entry: a timestamp, the user's credential, history text, screen name,
 * notes and a free Outros field.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Autenticacao;
using JalteTia.Seguranca.Interfaces;

namespace GalraRex.DominioProblema.Autenticacao
{
    [Serializable]
    public class LogSenha: ILogSenha
    {
        public LogSenha()
        {
            // Outros starts as "NF" rather than null until a caller sets it.
            this.Outros = "NF";
        }
        public DateTime DataHora { get; set; }
        public ICredencial Usuario { get; set; }
        public String Historico { get; set; }
        public String NomeTela { get; set; }
        public String Observacoes { get; set; }
        public string Outros { get; set; }

    }
}

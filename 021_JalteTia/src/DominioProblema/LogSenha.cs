using System;

namespace JalteTia.DominioProblema
{
    /// <summary>
    /// Classe usada para registro de log.
    /// Recebe a data em que o log é registrado, o processo, e a mensagem.
    /// </summary>
    public class LogSenha
    {
        /// <summary>
        /// Builds a log entry. CodigoUsuario, NomeUsuario and Observacoes are left for the caller
        /// to set.
        /// </summary>
        public LogSenha(DateTime dataHora, string historico, string processo)
        {
            this.DataHora=dataHora;
            this.Historico=historico;
            this.Processo=processo;
        }

        public LogSenha()
        {

        }

        public DateTime DataHora
        {
            get; set;
        }
        
        /// <summary>
        /// Holds zero unless it is set after construction.
        /// </summary>
        public long CodigoUsuario
        {
            get; set;
        }
        public string NomeUsuario
        {
            get; set;
        }

        public string Historico
        {
            get; set;
        }

        public string Processo
        {
            get; set;
        }

        public string Observacoes
        {
            get; set;
        }

    }
}

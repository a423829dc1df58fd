using System;

namespace JalteTia.Utilitarios.Logger
{
    /// <summary>
    /// Esta classe eh usada para guardar os dados do log
    /// </summary>
    public class Log
    {
        public String Mensagem { get; set; }
        public String Classe { get; set; }
        public String Metodo { get; set; }
        public String Exception { get; set; }

        /// <summary>
        /// Values are stored as given. A null field becomes empty text when concatenated into the
        /// log.
        /// </summary>
        public Log(String mensagem, String classe, String metodo, String exception)
        {
            Mensagem = mensagem;
            Classe = classe;
            Metodo = metodo;
            Exception = exception;
        }
    };
}

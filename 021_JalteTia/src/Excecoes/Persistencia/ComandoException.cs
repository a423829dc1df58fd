using System;

namespace JalteTia.Excecoes
{
    /// <summary>
    /// Raised when a command fails on the server; its message carries the SQL text and the driver's error.
    /// </summary>
    [Serializable]
    public class ComandoException : Exception
    {
        public ComandoException(string comandoSQL, Exception interna)
            : base("Falha ao executar o comando " + comandoSQL + ": " + interna.Message, interna)
        {
        }
    }
}

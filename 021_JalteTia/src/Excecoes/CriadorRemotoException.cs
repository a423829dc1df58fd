using System;

namespace JalteTia.Excecoes
{
    /// <summary>
    /// Raised by CriadorRemoto when a service cannot be created for a remote caller.
    /// </summary>
    [Serializable]
    public class CriadorRemotoException : Exception
    {
        public CriadorRemotoException(string mensagem) : base(mensagem) { }

        public CriadorRemotoException(string mensagem, Exception interna) : base(mensagem, interna) { }
    }
}

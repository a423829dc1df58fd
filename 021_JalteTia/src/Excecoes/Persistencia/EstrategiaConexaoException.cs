using System;

namespace JalteTia.Excecoes
{
    /// <summary>
    /// Raised by a connection strategy that cannot create a command; the text names the query when
    /// there is one, then the driver's reason.
    /// </summary>
    [Serializable]
    public class EstrategiaConexaoException : AplicacaoException
    {
        public EstrategiaConexaoException(string mensagem)
            : base("EstrategiaConexao", "Falha na estratégia de conexão: " + mensagem) { }

        public EstrategiaConexaoException(string query, string mensagem)
            : base("EstrategiaConexao", "Falha ao criar o comando " + query + ": " + mensagem) { }
    }
}

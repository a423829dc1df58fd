using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Email
{
    /// <summary>
    /// Classe que representa as configuracoes de servidor SMTP.
    /// </summary>
    public class ConfiguracaoSMTP 
    {
        /// <summary>
        /// Codigo de identificacao.
        /// </summary>
        public Int64 Codigo { get; set; }

        /// <summary>
        /// Descricao da configuracao.
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// Servidor SMTP.
        /// </summary>
        public string Servidor { get; set; }

        /// <summary>
        /// Porta.
        /// </summary>
        public string Porta { get; set; }

        /// <summary>
        /// Nome do usuario.
        /// </summary>
        public string Usuario { get; set; }

        /// <summary>
        /// Senha.
        /// </summary>
        public string Senha { get; set; }

        /// <summary>
        /// Indica se utilizará autenticação SSL.
        /// </summary>
        public bool SSL { get; set; }

        /// <summary>
        /// Assunto.
        /// </summary>
        public string Assunto { get; set; }

        /// <summary>
        /// Mensagem.
        /// </summary>
        public string Mensagem { get; set; }

        /// <summary>
        /// Indica se devera ser enviado copia oculta (CCO) do e-mail para o emitente da nota.
        /// </summary>
        public bool EnviarCopiaOculta { get; set; }

    }
}

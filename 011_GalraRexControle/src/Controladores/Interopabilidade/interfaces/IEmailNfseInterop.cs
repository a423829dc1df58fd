namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Responsável pelos dados do E-mail Nfse.
    /// </summary>
    public interface IEmailNfseInterop
    {        
        /// <summary>
        /// Propriedade referente ao código do RPS.
        /// </summary>
        string NumeroRps { get; set; }

        /// <summary>
        /// Propriedade referente ao código da NOTA.
        /// </summary>
        string NumeroNota { get; set; }
    
        /// <summary>
        /// Propriedade referente ao assunto do E-mail.
        /// </summary>
        string Assunto { get; set; }
    
        /// <summary>
        /// Propriedade referente ao corpo do E-mail.
        /// </summary>
        string Mensagem { get; set; }
    
        /// <summary>
        /// Propriedade referente ao servidor SMTP.
        /// </summary>
        string ServidorSmtp { get; set; }
    
        /// <summary>
        /// Propriedade referente ao usuário do SMTP.
        /// </summary>
        string Usuario { get; set; }

        /// <summary>
        /// Propriedade referente ao senha do usuário.
        /// </summary>
        string Senha { get; set; }
    
        /// <summary>
        /// Propriedade referente a porta do servidor SMTP.
        /// </summary>
        string Porta { get; set; }

        /// <summary>
        /// Propriedade referente a necessidade de SSL.
        /// </summary>
        string SSL { get; set; }

        /// <summary>
        /// Propriedade referente ao caminho do xml de NFSE.
        /// </summary>
        string PathNfse { get; set; }

        /// <summary>
        /// Propriedade referente a configuracao de Boleto que será usada no envio 
        /// </summary>
        string ConfiguracaoBoleto { get; set; }

        /// <summary>
        /// Propriedade referente a necessidade de enviar uma cópia oculta para o email da empresa.
        /// </summary>
        bool EnviarCopiaOculta { get; set; }
    
        /// <summary>
        /// Propriedade referente ao e-mail do cliente.
        /// </summary>
        List<string> EmailsDestinatarios { get; set; }
    
        /// <summary>
        /// Método responsável por adicionar os email dos destinatários.
        /// </summary>
        /// <param name="email">E-mail do destinatário</param>
        void AdicionarEmailDestinatario(string email);
    }
}

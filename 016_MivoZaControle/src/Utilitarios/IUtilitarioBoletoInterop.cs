namespace MivoZa.Controle.Utilitarios
{
    using GalraRex.Controle.Controladores.Interopabilidade.interfaces;

    /// <summary>
    /// Result codes of the slip bridge. The members have no explicit values, so they run from
    /// Sucesso = 0 to ErroEnvioEmail = 5 in declaration order; inserting or reordering members
    /// changes the numbers of every later code.
    /// </summary>
    public enum ERetornoInterop
    {
        /// <summary>
        /// Sucesso.
        /// </summary>
        Sucesso,
        /// <summary>
        /// Erro na obtenção de títulos.
        /// </summary>
        ErroObtencaoTitulos,
        /// <summary>
        /// Erro na obtenção da configuração.
        /// </summary>
        ErroObtencaoConfiguracao,
        /// <summary>
        /// Erro em geração de registro de boleto.
        /// </summary>
        ErroGeracaoRegistroBoleto,        
        /// <summary>
        /// Erro em geração de boleto.
        /// </summary>
        ErroGeracaoBoleto,
        /// <summary>
        /// Erro em envio de e-mail.
        /// </summary>
        ErroEnvioEmail
    }
    
    /// <summary>
    /// Contract for generating, reprinting and mailing slips. Each operation returns its messages
    /// as one string, and AdicionarMensagem adds to those messages.
    /// </summary>
    public interface IUtilitarioBoletoInterop
    {
        /// <summary>
        /// Método para gerar os boletos.
        /// </summary>
        /// <param name="sequenciaVenda">Sequência de venda.</param>        
        /// <param name="codigoConfiguracao">Código da configuração.</param>
        /// <param name="enviarEmail">Enviar e-mail?</param>
        /// <returns>Mensagens de retorno.</returns>
        string GerarBoletosDaVenda(string sequenciaVenda, string codigoConfiguracao, bool enviarEmail);

        /// <summary>
        /// Método para gerar os boletos.
        /// </summary>
        /// <param name="numeroNF">Número da nota fiscal emitida no sistema.</param>
        /// <param name="codigoConfiguracao">Código da configuração.</param>
        /// <returns>Mensagens de retorno.</returns>
        string GerarBoletosDeServico(string numeroNF, string codigoConfiguracao);

        /// <summary>
        /// Reimprimir os boletos a partir da Nota Fiscal emitida.
        /// </summary>
        /// <param name="numeroNF">Número da nota fiscal de serviço.</param>
        /// <returns>Mensagens de retorno.</returns>
        string ReimprimirBoletosDeServico(string numeroNF);


        /// <summary>
        /// Envio por e-mail da Nota Fiscal emitida.
        /// </summary>
        /// <param name="emailInterop">Dados do e-mail da nota fiscal de serviço.</param>
        /// <returns>Mensagens de retorno.</returns>
        string EnviarEmailServico(IEmailNfseInterop emailInterop);

        /// <summary>
        /// Método para adicionar mensagem.
        /// </summary>
        /// <param name="mensagem">Mensagem de retorno do método que chamar.</param>
        void AdicionarMensagem(string mensagem);
    }
}

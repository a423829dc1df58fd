namespace SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    /// <summary>
    /// Contract for a stock location; each direction of movement is allowed separately. It stands in
    /// the namespace its callers name (the screens, controllers and facades).
    /// </summary>
    public interface IEnderecoEstoque
    {
        long Codigo { get; set; }
        string Descricao { get; set; }

        //Entrada
        bool PermitirEntrada { get; set; }

        //Saida
        bool PermitirSaida { get; set; }

        /// <summary>
        /// Covers movements other than entry and exit.
        /// </summary>
        bool PermitirOutras { get; set; }

        string CodigoEnderecoEstoque { get; set; }
    }

}

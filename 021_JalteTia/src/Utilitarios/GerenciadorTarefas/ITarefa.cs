namespace JalteTia.Utilitarios.GerenciadorTarefas
{
    /// <summary>
    /// Task whose progress runs from PorcentagemMinima to PorcentagemMaxima; PorcentagemAtual is
    /// the current value within that range, and the task can run synchronously or asynchronously.
    /// </summary>
    public interface ITarefa
    {
        /// <summary>
        /// Obtém ou define o ID da tarefa
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Obtém ou define o nome da tarefa
        /// </summary>
        string NomeTarefa { get; set; }

        /// <summary>
        /// Obtém ou define o valor mínimo da porcentagem da tarefa
        /// </summary>
        int PorcentagemMinima { get; set; }

        /// <summary>
        /// Obtém ou define o valor máximo da porcentagem da tarefa
        /// </summary>
        int PorcentagemMaxima { get; set; }

        /// <summary>
        /// Obtém ou define o valor atual da porcentagem da tarefa
        /// </summary>
        int PorcentagemAtual { get; set; }

        /// <summary>
        /// Método de execução assincrona da tarefa
        /// </summary>
        void ExecutarAsincrona();

        /// <summary>
        /// Método de execução sincrona da tarefa
        /// </summary>
        void ExecutarSincrona();
    }
}

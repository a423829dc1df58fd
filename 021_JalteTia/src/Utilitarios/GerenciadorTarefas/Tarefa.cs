/*
 * Holds one delegate and runs it either inline or on a newly started thread. The name and progress
 * properties are plain storage.
 */
namespace JalteTia.Utilitarios.GerenciadorTarefas
{
    using System.Threading;

    public class Tarefa : ITarefa
    {
        private GerenciadorDeTarefas.ExecTarefa _metodo;
        private Thread _thread;

        public Tarefa(GerenciadorDeTarefas.ExecTarefa metodo)
        {
            this._metodo = metodo;
            // ID is the delegate's hash code, so two tasks for the same method and target can
            // share an ID.
            this.ID = metodo.GetHashCode();
        }

        public int ID { get; set; }

        public string NomeTarefa { get; set; }

        public int PorcentagemMinima { get; set; }

        public int PorcentagemMaxima { get; set; }

        public int PorcentagemAtual { get; set; }

        public void ExecutarAsincrona()
        {
            // Each call starts a new thread and replaces the stored one. Exceptions from the
            // delegate surface on that thread, not on the caller's.
            _thread = new Thread(ExecuteTarefa);
            _thread.Start();
        }

        public void ExecutarSincrona()
        {
            ExecuteTarefa();
        }

        private void ExecuteTarefa()
        {
            _metodo();
        }
    }
}

/*
 * A single shared runner that wraps a parameterless delegate in a Tarefa. It runs the delegate on
 * a new thread or on the caller's thread, according to the synchronization type's Identificador.
 */
namespace JalteTia.Utilitarios.GerenciadorTarefas
{
    using JalteTia.Enumeradores.FerramentasSistema;

    public class GerenciadorDeTarefas
    {

        private EnumeradorTipoSincronizacao _tipoSincronizacao;  
        private static GerenciadorDeTarefas instanciaSolitaria = new GerenciadorDeTarefas();

        private GerenciadorDeTarefas()
        {
        }

        public static GerenciadorDeTarefas Instancia
        {
            get
            {
                return instanciaSolitaria;
            }
        }

        public delegate void ExecTarefa();

        public void CrieTarefa(ExecTarefa metodo, EnumeradorTipoSincronizacao TipoSincronizacao)
        {
            ITarefa tarefa = new Tarefa(metodo);
                        
            // Identificador 1 starts a new thread and returns at once. 2 runs the delegate before
            // returning. Any other value creates the task and runs nothing.
            switch (TipoSincronizacao.Identificador)
            {
                case 1:
                    tarefa.ExecutarAsincrona();
                    break;

                case 2:
                    tarefa.ExecutarSincrona();
                    break;
            }

            
        }
    }
}

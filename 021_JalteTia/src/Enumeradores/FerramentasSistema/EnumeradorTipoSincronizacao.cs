namespace JalteTia.Enumeradores.FerramentasSistema
{
    /// <summary>
    /// How GerenciadorDeTarefas runs a task: 1 on a new thread, 2 on the caller's thread.
    /// </summary>
    public class EnumeradorTipoSincronizacao : EnumeradorAbstrato<EnumeradorTipoSincronizacao>
    {
        protected EnumeradorTipoSincronizacao(object id, string descricao) : base(id, descricao) { }

        public static EnumeradorTipoSincronizacao Assincrona
        {
            get { return new EnumeradorTipoSincronizacao(1, "Assincrona"); }
        }

        public static EnumeradorTipoSincronizacao Sincrona
        {
            get { return new EnumeradorTipoSincronizacao(2, "Sincrona"); }
        }
    }
}

/*
 * Exposes replication operations as a remote object. Every public method builds a new replication
 * mapper through CriadorMapeadorReplicacao.Crie and passes its argument and result through
 * unchanged, so the class keeps no fields between calls.
 */
namespace DradaRix.FachadaPersistencia.Fachadas
{
    using DradaRix.PrototipoCriador.Interfaces.Fachada;
    using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
    using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
    using JalteTia.Distribuicao;

    public class FachadaReplicacao : ObjetoRemotoAbstrato, IFachadaReplicacao
    {
        public void RegistreReplicacao(string sql)
        {
            MapeadorReplicacao().RegistreReplicacao(sql);
        }

        public void RegistreReplicacaoCadastro(string sql)
        {
            MapeadorReplicacao().RegistreReplicacaoCadastro(sql);
        }

        public void ContextualizeDadosReplicacao()
        {
            MapeadorReplicacao().ContextualizeDadosReplicacao();
        }

        /// <summary>
        /// Runs once for each operation, and no mapper instance is cached.
        /// </summary>
        private IMapeadorReplicacao MapeadorReplicacao()
        {
            return CriadorMapeadorReplicacao.Crie();
        }

        public bool VerificarBloqueioCadastro(string cadastro)
        {
            return MapeadorReplicacao().VerificarBloqueioCadastro(cadastro);
        }
    }
}

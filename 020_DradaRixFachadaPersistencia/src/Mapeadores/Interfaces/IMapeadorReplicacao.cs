/*
 * Declares the replication mapper that FachadaReplicacao forwards to, covering the recording of
 * SQL, data contextualization and a cadastro lock check.
 */
namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorReplicacao
    {
        void RegistreReplicacao(string sql);
        void RegistreReplicacaoCadastro(string sql);
        void ContextualizeDadosReplicacao();
        bool VerificarBloqueioCadastro(string cadastro);

    }
}

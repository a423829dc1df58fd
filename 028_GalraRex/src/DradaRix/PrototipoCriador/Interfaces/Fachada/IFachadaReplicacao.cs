/*
 * Takes SQL strings in two register calls and answers a bool check on a cadastro string; unlike
 * the other facades, it does not extend IObjetoRemoto.
 */
using JalteTia.Anotadores.Distribuicao;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaReplicacao
    {
        void RegistreReplicacao(string sql);

        void RegistreReplicacaoCadastro(string sql);

        void ContextualizeDadosReplicacao();

        bool VerificarBloqueioCadastro(string cadastro);
    }
}

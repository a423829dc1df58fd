/*
 * Runs a Java jar from a path with the parameters added so far, optionally waiting for it to
 * finish.
 */
namespace JalteTia.Integracao.Interfaces
{
    public interface IChamadorAplicacaoJava
    {
        void AdicioneParamento(string paramentro);
        void ExecuteJar(string caminho, string nome_jar);
        void ExecuteJar(string caminho, string nome_jar, bool aguardarExecucao);

    }
}

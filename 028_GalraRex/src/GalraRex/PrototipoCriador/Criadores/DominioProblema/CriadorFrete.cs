/*
 * Builds an IFrete through Crie<IFrete>, then sets Motorista from CriadorFuncionario.Crie and
 * Transportadora from CriadorTransportadora.Crie, so callers get a freight with both references
 * filled.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorFrete:CriadorAbstrato
    {
        public static IFrete Crie()
        {
            var frete = Crie<IFrete>();
            frete.Motorista = CriadorFuncionario.Crie();
            frete.Transportadora = CriadorTransportadora.Crie();
            return frete;
        }
    }
}

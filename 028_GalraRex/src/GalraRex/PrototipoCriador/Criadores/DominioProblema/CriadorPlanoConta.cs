/*
 * Returns an IPlanoConta from the inherited Crie<T>; IFornecedor.ContaContabil holds a value of
 * this type.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorPlanoConta : CriadorAbstrato
    {
        public static IPlanoConta Crie()
        {
            return Crie<IPlanoConta>();
        }
    }
}

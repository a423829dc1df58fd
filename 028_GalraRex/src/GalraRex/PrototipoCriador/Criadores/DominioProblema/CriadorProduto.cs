/*
 * Returns an IProduto from the inherited Crie<T>, passing no arguments and setting no properties
 * afterwards.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorProduto : CriadorAbstrato
    {
        public static IProduto CrieProduto()
        {
            return Crie<IProduto>();
        }
    }
}

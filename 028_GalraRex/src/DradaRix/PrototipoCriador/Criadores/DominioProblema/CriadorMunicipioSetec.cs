/*
 * Holds a single static factory that returns an IMunicipioSetec by handing that interface type to
 * the inherited generic Crie<T>.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorMunicipioSetec : CriadorAbstrato
    {   /// <summary>
        /// Criar <see cref="IMunicipioSetec"/>
        /// </summary>
        public static IMunicipioSetec CrieMunicipioSetec()
        {
            return Crie<IMunicipioSetec>();
        }
    }
}

/*
 * Static Crie returns an IFachadaGrade by forwarding to CriadorAbstrato's generic Crie with that
 * interface.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaGrade : CriadorAbstrato
    {
        public static IFachadaGrade Crie()
        {
            return Crie<IFachadaGrade>();
        }
    }
}

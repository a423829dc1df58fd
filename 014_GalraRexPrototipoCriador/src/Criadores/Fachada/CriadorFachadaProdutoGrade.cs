/*
 * Static Crie returns an IFachadaProdutoGrade by forwarding to CriadorAbstrato's generic Crie with
 * that interface type.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaProdutoGrade : CriadorAbstrato
    {
        public static IFachadaProdutoGrade Crie()
        {
            return Crie<IFachadaProdutoGrade>();
        }
    }
}

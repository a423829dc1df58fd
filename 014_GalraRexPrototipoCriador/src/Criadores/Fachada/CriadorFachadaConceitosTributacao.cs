/*
 * Its one static method yields an IFachadaFormaFaturamento, obtained from the inherited generic
 * Crie with that interface as the type argument.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaConceitosTributacao : CriadorAbstrato
    {
        public static IFachadaFormaFaturamento CrieFachadaFormaFaturamento()
        {
            return Crie<IFachadaFormaFaturamento>();
        }
    }
}

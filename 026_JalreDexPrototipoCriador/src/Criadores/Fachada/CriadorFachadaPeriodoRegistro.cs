/*
 * Single static shortcut for IFachadaPeriodoRegistroAviamento;
 * CriadorFachadaRastreabilidade.CrieFachadaRegistroAviamento requests the same interface through
 * the same inherited Crie.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaPeriodoRegistro : CriadorAbstrato
    {
        public static IFachadaPeriodoRegistroAviamento CrieFachadaPeriodoAviamento()
        {
            return Crie<IFachadaPeriodoRegistroAviamento>();
        }
    }
}

/*
 * Static factory methods that hand out payment-related domain objects (payment form, document
 * type, bank), each by calling the generic Crie<T> inherited from CriadorAbstrato. Only
 * CrieTipoDocumentoPadrao passes arguments: the code 0 and a fixed description.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorConceitosFormaPagamento : CriadorAbstrato
    {
        public static IFormaPagamento CrieFormaPagamento()
        {
            return Crie<IFormaPagamento>();
        }

        public static ITipoDocumento CrieTipoDocumento()
        {
            return Crie<ITipoDocumento>();
        }

        public static ITipoDocumento CrieTipoDocumentoPadrao()
        {
            return Crie<ITipoDocumento>(0, "DINHEIRO/CHQ.VISTA");
        }
        public static IBanco CrieBanco()
        {
            return Crie<IBanco>();
        }
    }
}

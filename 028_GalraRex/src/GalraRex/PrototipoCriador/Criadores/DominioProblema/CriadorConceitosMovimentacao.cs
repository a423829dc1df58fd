/*
 * Static factories for movement objects: item, sale, quote and NFS-e central each come straight
 * from the inherited Crie<T>. None passes arguments or fills properties afterwards, unlike
 * CriadorFrete and CriadorNotaFiscal, which wire in nested objects.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

    public class CriadorConceitosMovimentacao : CriadorAbstrato
    {
        public static IItemMovimentacao CrieItemMovimentacao()
        {
            return Crie<IItemMovimentacao>();
        }

        public static IVenda CrieVenda()
        {
            return Crie<IVenda>();
        }

        public static IOrcamento CrieOrcamento()
        {
            return Crie<IOrcamento>();
        }

        public static ICentralNfse CrieCentralNfse()
        {
            return Crie<ICentralNfse>();

        }
    }
}

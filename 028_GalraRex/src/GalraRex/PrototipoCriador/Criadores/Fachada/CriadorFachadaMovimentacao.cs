/*
 * Four static factories for movement facades: general movement, NFS-e, NFS-e central and NFS-e
 * audit. Each resolves its interface through the inherited Crie<T> with no arguments. The NFS-e
 * facade interfaces come from the Movimentacao sub-namespace, imported inside the namespace block.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;

    public class CriadorFachadaMovimentacao : CriadorAbstrato
    {
        public static IFachadaMovimentacao CrieFachadaMovimentacao()
        {
            return Crie<IFachadaMovimentacao>();
        }

        public static IFachadaNfse CrieFachadaNfse()
        {
            return Crie<IFachadaNfse>();
        }

        public static IFachadaCentralNfse CrieFachadaCentralNfse()
        {
            return Crie<IFachadaCentralNfse>();
        }

        public static IFachadaAuditoriaNfse CrieFachadaAuditoriaNfse()
        {
            return Crie<IFachadaAuditoriaNfse>();
        }
    }
}

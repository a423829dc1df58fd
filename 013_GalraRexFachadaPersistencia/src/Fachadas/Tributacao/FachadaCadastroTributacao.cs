/*
 * Fetches a tax registration by code through the IMapeadorCadastroTributacao that
 * CriadorMapeadorConceitosTributacao returns on each call.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas.Tributacao
{
    public class FachadaCadastroTributacao : ObjetoRemotoAbstrato, IFachadaCadastroTributacao
    {
        public ICadastroTributacao ObtenhaCadastroTributacao(long codigo)
        {
            return GetMapeador().ObtenhaCadastroTributacao(codigo);
        }

        /// <summary>
        /// GetMapeador is public, so callers can also get the mapper directly, and each call asks
        /// the creator again.
        /// </summary>
        public IMapeadorCadastroTributacao GetMapeador()
        {
            return CriadorMapeadorConceitosTributacao.CrieMapeadorCadastroTributacao();
        }
    }
}

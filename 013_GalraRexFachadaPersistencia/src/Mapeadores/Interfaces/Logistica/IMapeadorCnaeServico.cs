/*
 * Contract for ICnaeServico records: get one or all, insert one and get a long back, delete by
 * code, and update.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    public interface IMapeadorCnaeServico
    {
        ICnaeServico Obtenha(long codigo);
        IList<ICnaeServico> ObtenhaTodos();
        long Insira(ICnaeServico cnaeServico);
        void Elimine(long codigo);
        void Atualize(ICnaeServico cnaeServico);
    }
}

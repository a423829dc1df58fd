/*
 * Contract to fetch a single IBanco by its numeric code.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorBanco
    {
        IBanco ObtenhaBanco(long codigo);
    }
}

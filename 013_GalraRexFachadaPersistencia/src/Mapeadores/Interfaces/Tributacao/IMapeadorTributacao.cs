/*
 * Declares operations on a dtoTributacao: an update that returns a long, a billing-form check that
 * returns a string, and a property check with no result.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao
{
    public interface IMapeadorTributacao
    {
        long ExecuteAtualizacao(dtoTributacao tributacao);
        string VerifiqueFormaFaturamento(dtoTributacao tributacao);
        void VerifiquePropriedadeTributacao(dtoTributacao tributacao);
    }
}

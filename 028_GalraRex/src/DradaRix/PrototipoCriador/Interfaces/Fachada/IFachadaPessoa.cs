/*
 * Remote facade for IPessoa: read by code, save, delete and alter, plus a list query whose untyped
 * params arguments an implementation interprets. Save and alter return an IPessoa; delete returns
 * nothing.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections.Generic;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaPessoa : IObjetoRemoto
    {
        IPessoa ObtenhaPessoa(long codPes);
        IPessoa SalvarPessoa(IPessoa pes);
        void ExcluirPessoa(IPessoa pes);
        IPessoa AlterarPessoa(IPessoa pes);
        IList<IPessoa> ObtenhaPessoas(params object[] args);
    }
}

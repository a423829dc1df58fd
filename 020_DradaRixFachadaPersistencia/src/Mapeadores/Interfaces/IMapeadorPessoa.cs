/*
 * Declares person persistence: save, consult by id, alter and delete, plus a listing filtered by
 * untyped variable arguments.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorPessoa
    {
        IPessoa Salvar(IPessoa Pessoa);
        IPessoa Consultar(long id);
        IPessoa Alterar(IPessoa pessoa);
        void Excluir(IPessoa pessoa);
        IList<IPessoa> ObtenhaTodos(params object[] args);
    }
}

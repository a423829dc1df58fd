/*
 * Declares the employee lookups: one IFuncionario by its long code, or a list matched by a search
 * value under an EFiltrosPesquisa filter.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    public interface IMapeadorFuncionario
    {
        IFuncionario ObtenhaFuncionario(long codigo);
        IList<IFuncionario> ObtenhaFuncionarios(string valor, EFiltrosPesquisa filtro);
    }
}

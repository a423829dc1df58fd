/*
 * Single-method facade that searches IServicoGrade rows by a value and an EFiltrosPesquisa.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada
{
    public interface IFachadaServico
    {
        IList<IServicoGrade> ObtenhaServicos(string valor, EFiltrosPesquisa filtro);
    }
}

/*
 * Declares reads of ICaixa records: all of them in a single list, or one by its long code.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria
{
    public interface IMapeadorCaixa
    {
        IList<ICaixa> ObtenhaTodasAsCaixas();
        ICaixa ObtenhaCaixa(long codigo);
    }
}

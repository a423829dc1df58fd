/*
 * Pages can arrive all at once through SetDtoCarne or one at a time through AddFolhaCarne, and
 * ApresentarCarne shows the result.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.Controle.Interfaces.CIH.Financeiro
{
    public interface IRelatoriosCarne
    {
        void SetDtoCarne(List<IFolhaCarne> carne);

        void ApresentarCarne();

        void AddFolhaCarne(IFolhaCarne NovaFolha);
    }
}

/*
 * Holds the series one chart draws; the list is created once, and callers change its contents
 * rather than replace it.
 */
using System.Collections.Generic;

namespace GalraRex.CIH_WinForms.Utilidades
{
    public class ModeloDadosChart
    {
         private IList<DefinicaoSerie> _series = new List<DefinicaoSerie>();

         public IList<DefinicaoSerie> Series { get { return this._series; } }
    }
}

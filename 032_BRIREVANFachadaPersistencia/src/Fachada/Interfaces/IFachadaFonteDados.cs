using System;
using System.Collections.Generic;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Fachada.Interfaces
{
    /// <summary>
    /// Marked as a remote object, so it is reached through the JalteTia distribution layer;
    /// each returned row maps an integer key to a value.
    /// </summary>
    [ObjetoRemoto]
    public interface IFachadaFonteDados : IObjetoRemoto
    {
        /// <summary>
        /// primeiroRelatorio selects the first report variant for a distributor between the two
        /// dates.
        /// </summary>
        IList<IDictionary<int, object>> ObtenhaTodosIndirectCustomer(DateTime dataInicio, DateTime dataFim, Boolean primeiroRelatorio, String codigoDistribuidor);
        IList<IDictionary<int, object>> ObtenhaTodosSellOut(DateTime dataInicio, DateTime dataFim, String codigoFornecedor, String codigoDistribuidor);
    }
}

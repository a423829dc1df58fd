/*
 * Mapper contract mirroring IFachadaFonteDados: the same two date-range queries, each returning
 * rows that map an integer key to a value.
 */
using System;
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.Utilitarios;

namespace BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorFonteDados
    {
        IList<IDictionary<int, object>> ObtenhaTodosIndirectCustomer(DateTime dataInicio, DateTime dataFim, Boolean primeiroRelatorio, String codigoDistribuidor);
        IList<IDictionary<int, object>> ObtenhaTodosSellOut(DateTime dataInicio, DateTime dataFim, String fornecedor, String codigoDistribuidor);
    }
}

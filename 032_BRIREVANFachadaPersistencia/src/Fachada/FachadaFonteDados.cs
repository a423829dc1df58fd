/*
 * Exposes the two report queries of MapeadorFonteDados and builds a new mapper for every call. The
 * mapper shares its client code list only through a static field. ObtenhaTodosSellOut must
 * therefore run before ObtenhaTodosIndirectCustomer, which returns only clients found by the
 * latest sell-out query.
 */
using System;
using System.Collections.Generic;
using JalteTia.Distribuicao;
using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
using BRIREVAN.FachadaPersistencia.Mapeadores;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Fachada
{
    public class FachadaFonteDados : ObjetoRemotoAbstrato, IFachadaFonteDados
    {
        public IList<IDictionary<int, object>> ObtenhaTodosIndirectCustomer(DateTime dataInicio, DateTime dataFim, bool primeiroRelatorio, string codigoDistribuidor)
        {
            return ObtenhaMapeadorFonteDados().ObtenhaTodosIndirectCustomer(dataInicio, dataFim, primeiroRelatorio, codigoDistribuidor);

        }

        public IList<IDictionary<int, object>> ObtenhaTodosSellOut(DateTime dataInicio, DateTime dataFim, string codigoFornecedor, string codigoDistribuidor)
        {
            return ObtenhaMapeadorFonteDados().ObtenhaTodosSellOut(dataInicio, dataFim, codigoFornecedor, codigoDistribuidor);
        }

        private IMapeadorFonteDados ObtenhaMapeadorFonteDados()
        {
            return new MapeadorFonteDados();
        }
    }
}

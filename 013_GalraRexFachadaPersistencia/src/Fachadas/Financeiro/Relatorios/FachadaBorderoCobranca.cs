/*
 * Returns billing bordero rows for a date range and the pagamentoAhVista flag through
 * MapeadorBorderoCobranca.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using System;
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Financeiro.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro.Relatorios;

namespace GalraRex.FachadaPersistencia.Fachadas.Financeiro.Relatorios
{
    public class FachadaBorderoCobranca : JalteTia.Distribuicao.ObjetoRemotoAbstrato, IFachadaBorderoCobranca
    {
        /// <summary>
        /// Constructs the mapper directly instead of going through a creator like the sibling
        /// facades, so every call gets a new instance.
        /// </summary>
        private IMapeadorBorderoCobranca ObtenhaMapeadorBorderoCobranca()
        {
            return new MapeadorBorderoCobranca();
        }

        /// <summary>
        /// The range bounds and the flag are forwarded unchanged; the mapper decides how they
        /// filter.
        /// </summary>
        public IList<DtoBorderoCobranca> ObtenhaDadosBorderoCobranca(DateTime dataInicio, DateTime dataFim,
                                                                     bool pagamentoAhVista)
        {
            return ObtenhaMapeadorBorderoCobranca().ObtenhaDadosBorderoCobranca(dataInicio, dataFim, pagamentoAhVista);
        }
    }
}

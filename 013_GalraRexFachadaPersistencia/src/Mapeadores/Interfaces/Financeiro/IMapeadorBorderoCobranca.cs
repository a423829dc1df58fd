/*
 * Contract returning DtoBorderoCobranca rows for a DateTime range, narrowed by the
 * pagamentoAhVista flag.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorBorderoCobranca
    {
        IList<DtoBorderoCobranca> ObtenhaDadosBorderoCobranca(DateTime dataInicio, DateTime dataFim, bool pagamentoAhVista);
    }
}

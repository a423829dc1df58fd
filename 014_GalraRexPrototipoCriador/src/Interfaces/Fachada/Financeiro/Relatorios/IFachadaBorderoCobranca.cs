/*
 * Report query returning collection bordereau rows between two dates, narrowed by a
 * pagamentoAhVista flag.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro.Relatorios
{
    using System;
    using System.Collections.Generic;
    using DominioProblema.DTO.Financeiro;

    public interface IFachadaBorderoCobranca
    {
        IList<DtoBorderoCobranca> ObtenhaDadosBorderoCobranca(DateTime dataInicio, DateTime dataFim, bool pagamentoAhVista);
    }
}

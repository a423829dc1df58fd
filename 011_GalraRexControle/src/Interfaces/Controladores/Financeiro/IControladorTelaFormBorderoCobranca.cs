/*
 * Declares a collection bordero report query returning DtoBorderoCobranca rows for a date range
 * and a pagamentoAhVista flag.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using System;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Financeiro
{
    public interface IControladorTelaFormBorderoCobranca
    {
        IList<DtoBorderoCobranca> GerarRelatorioBorderoCobranca(DateTime dataInicio, DateTime dataFim, bool pagamentoAhVista);
    }
}

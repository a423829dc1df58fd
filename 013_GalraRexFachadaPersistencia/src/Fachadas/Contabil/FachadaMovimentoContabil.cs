/*
 * Passes a start date and an end date, both as strings, to MapeadorMovimentoContabil and returns
 * its List of MovimentoContabil; no parsing or range check happens here.
 */
using System;
using System.Collections.Generic;
using GalraRex.DominioProblema.Contabil;
using GalraRex.FachadaPersistencia.Mapeadores.Contabil;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Fachadas.Contabil
{
    public class FachadaMovimentoContabil
    {
        public List<MovimentoContabil> ObterMovimentacoesContabeis(String dataInicial, String dataFinal)
        {
            return new MapeadorMovimentoContabil().ObterMovimentacoesContabeis(dataInicial, dataFinal);
        }
    }
}

/*
 * Reports whether today falls inside the active period fetched through the traceability facade,
 * and returns false when no period is active.
 */
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using System;

namespace JalreDex.Controle.Uteis
{
    public class GerentePeriodoRegistroAviamento
    {
        public static Boolean VerificarConsistenciaPeriodoAviamento()
        {
            IFachadaPeriodoRegistroAviamento _fachadaPeriodoRegistroAviamento = CriadorFachadaRastreabilidade.CrieFachadaRegistroAviamento();

            IPeriodoRegistroAviamento _periodoRegistroAviamento = _fachadaPeriodoRegistroAviamento.ObtenhaPeriodoAtivo();
            if (_periodoRegistroAviamento == null)
            {
                return false;
            }
            else
            {
                DateTime Inicio = _periodoRegistroAviamento.Inicio;
                DateTime Termino = _periodoRegistroAviamento.Termino;

                // Formatting the current time as a short date and parsing it back, both with the
                // current culture, drops the time of day, so hoje is today at midnight.
                DateTime hoje = DateTime.Parse(DateTime.Now.ToShortDateString());

                // Both ends are inclusive: on the last day, hoje equals a Termino stored at
                // midnight and the check passes.
                if (hoje >= Inicio && hoje <= Termino)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}

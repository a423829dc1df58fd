/*
 * Static registry that maps each trigger to a list of agents and runs them in registration order
 * when that trigger fires. The dictionary is shared by every caller in the process.
 */
using JalteTia.Enumeradores.Persistencia;
using System.Collections.Generic;

namespace JalteTia.Persistencia.TratamentoAcaoPersistencia
{
    public class GerenteAcaoPersistencia
    {
        private static IDictionary<EnumeradorGatilhoAcaoPersistencia, IList<AgenteAcaoPersistencia>> _dicAgentes = new Dictionary<EnumeradorGatilhoAcaoPersistencia, IList<AgenteAcaoPersistencia>>();

        public static void AdicioneAgente(EnumeradorGatilhoAcaoPersistencia gatilho, AgenteAcaoPersistencia agente)
        {
            if (agente.EstahValido())
            {
                if (!_dicAgentes.ContainsKey(gatilho))
                    _dicAgentes.Add(gatilho, new List<AgenteAcaoPersistencia>());

                // Duplicates are not checked, so adding the same agent twice makes it run twice.
                _dicAgentes[gatilho].Add(agente);

            }
        }

        public static void ExecuteAgentes(EnumeradorGatilhoAcaoPersistencia gatilho, params object[] args)
        {
            // A trigger with no agents does nothing; otherwise an agent that throws stops the ones
            // registered after it.
            if (!_dicAgentes.ContainsKey(gatilho))
                return;

            foreach (AgenteAcaoPersistencia agente in _dicAgentes[gatilho])
            {
                agente.ExecuteAcao(args);
            }
        }
    }
}

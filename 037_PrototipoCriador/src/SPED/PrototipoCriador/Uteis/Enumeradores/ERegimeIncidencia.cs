/*
 * Enumeration-style class for the incidence regime, with short id constants and static properties
 * that each build a new instance on every read.
 */
using System;
using JalteTia.Enumeradores;

namespace SPED.PrototipoCriador.Uteis.Enumeradores
{
    public class ERegimeIncidencia : EnumeradorAbstrato<ERegimeIncidencia>
    {
        /// <summary>
        /// Ids are short constants, boxed as Object when passed to the base, unlike ERamoAtividade,
        /// which uses string ids.
        /// </summary>
        public const short ID_REGIME_LUCRO_REAL = 2;
        public const short ID_REGIME_NAOCUMULATIVO = 1;
        public const short ID_REGIME_AMBOS = 3;

        public ERegimeIncidencia(Object id, string descricao)
                   : base(id, descricao) 
        {
        }

        public ERegimeIncidencia(Object id)
                   : base(id)
        {
        }

        public static ERegimeIncidencia REGIME_LUCRO_REAL
        {
            get
            {
                return new ERegimeIncidencia(ID_REGIME_NAOCUMULATIVO, "Regime de incidência não cumulativa");
            }
        }

        public static ERegimeIncidencia REGIME_LUCRO_PRESUMIDO
        {
            get
            {
                return new ERegimeIncidencia(ID_REGIME_LUCRO_REAL, "Regime de incidência cumulativa");
            }
        }

        /// <summary>
        /// REGIME_AMBOS carries ID_REGIME_AMBOS, 3, with a description covering both the cumulative
        /// and the non-cumulative regimes.
        /// </summary>
        public static ERegimeIncidencia REGIME_AMBOS
        {
            get
            {
                return new ERegimeIncidencia(ID_REGIME_AMBOS, "Regime de incidência cumulativa e não cumulativa");
            }
        }
    }
}

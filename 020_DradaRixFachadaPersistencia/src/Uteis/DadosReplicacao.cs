/*
 * Holds two serializable settings, a flag for whether replication is used and a PrepostoSequencia
 * integer, as plain get/set properties with no checks.
 */
using System;

namespace DradaRix.FachadaPersistencia.Uteis
{
    [Serializable]
    public class DadosReplicacao
    {
        private bool _utilizaReplicacao;
        private int _prepostoSequencia;

        public bool UtilizaReplicacao
        {
            get { return _utilizaReplicacao; }
            set { _utilizaReplicacao = value; }
        }
        public int PrepostoSequencia
        {
            get { return _prepostoSequencia; }
            set { _prepostoSequencia = value; }
        }
    }
}

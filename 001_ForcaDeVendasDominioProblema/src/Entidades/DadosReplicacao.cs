/*
 * Holds two replication settings, UtilizaReplicacao and PrepostoSequencia. They are backed by
 * plain fields that start as false and 0 until set.
 */
namespace ForcaDeVendas.DominioProblema.Entidades
{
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

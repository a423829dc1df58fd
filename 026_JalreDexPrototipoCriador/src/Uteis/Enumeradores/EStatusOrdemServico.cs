/*
 * Enumerator for a service order's lifecycle status, with short Ids 1 Aberta, 2 Cancelada and 3
 * Fechada. Each getter allocates a new instance on every read through the protected two-argument
 * constructor.
 */
using JalteTia.Enumeradores;
using System;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EStatusOrdemServico : EnumeradorAbstrato<EStatusOrdemServico>
    {
        protected EStatusOrdemServico(object Id, string Descricao) : base(Id, Descricao) { }

        protected EStatusOrdemServico(object Id) : base(Id) { }

        public static EStatusOrdemServico Aberta
        {
            get { return new EStatusOrdemServico(Id: (short)1, Descricao: "Aberta"); }
        }
        public static EStatusOrdemServico Cancelada
        {
            get { return new EStatusOrdemServico(Id: (short)2, Descricao: "Cancelada"); }
        }
        public static EStatusOrdemServico Fechada
        {
            get { return new EStatusOrdemServico(Id: (short)3, Descricao: "Fechada"); }
        }

    }
}

/*
 * Class-based enumerator of transaction states on EnumeradorAbstrato: pending, invoiced, returned,
 * cancelled and deleted, with short ids 1 to 5. The constructors are protected, so only these
 * static properties create members, and each read builds a new instance.
 */
using System;
using JalteTia.Enumeradores;
namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EStatusMovimentacao : EnumeradorAbstrato<EStatusMovimentacao>
    {
        protected EStatusMovimentacao(object Id, string Descricao)
            : base(Id, Descricao)
        {
        }

        protected EStatusMovimentacao(object Id)
            : base(Id)
        {
        }

        public static EStatusMovimentacao Pendente
        {
            // Pendente here is the short id 1, while EStatusEnvioNfse.Pendente is the int 0, and
            // the two belong to unrelated types.
            get { return new EStatusMovimentacao((short)1, "Pendente"); }
        }

        public static EStatusMovimentacao Faturada
        {
            get { return new EStatusMovimentacao((short)2, "Faturada"); }
        }

        public static EStatusMovimentacao Devolvida
        {
            get { return new EStatusMovimentacao((short)3, "Devolvida"); }
        }

        public static EStatusMovimentacao Cancelada
        {
            get { return new EStatusMovimentacao((short)4, "Cancelada"); }
        }

        public static EStatusMovimentacao Excluida
        {
            get { return new EStatusMovimentacao((short)5, "Excluida"); }
        }
    }
}

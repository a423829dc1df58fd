/*
 * Enumerator for the frame source, with short Ids 0 to 2, where 0 is Nenhuma; each getter returns
 * a fresh instance.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EFonteArmacao : EnumeradorAbstrato<EFonteArmacao>
    {
        protected EFonteArmacao(object Id, string Descricao) : base(Id, Descricao) { }

        protected EFonteArmacao(object Id) : base(Id) { }

        public static EFonteArmacao Nenhuma
        {
            // The Id is cast to short, so the boxed value is a short 0 rather than an int.
            get { return new EFonteArmacao(Id: (short)0, Descricao: "Nenhuma"); }
        }

        public static EFonteArmacao DaLoja
        {
            get { return new EFonteArmacao(Id: (short)1, Descricao: "Loja"); }
        }

        public static EFonteArmacao DoCliente
        {
            get { return new EFonteArmacao(Id: (short)2, Descricao: "Cliente"); }
        }
    }
}

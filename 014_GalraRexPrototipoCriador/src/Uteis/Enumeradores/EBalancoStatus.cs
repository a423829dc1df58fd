/*
 * Defines the stock balance states Aberto and Fechado as enumerator values with integer codes 1
 * and 2. Each getter builds a new instance, so comparing two reads by reference never matches.
 */
using JalteTia.Enumeradores;
using System;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EBalancoStatus : EnumeradorAbstrato<EBalancoStatus>
    {
        #region Construtores de EBalancoStatus
        protected EBalancoStatus(object codigo, string nome) : base(codigo, nome) { }

        protected EBalancoStatus(object codigo) : base(codigo) { }

        public static EBalancoStatus Aberto
        {
            get { return new EBalancoStatus(1, "Aberto"); }
        }

        public static EBalancoStatus Fechado
        {
            get { return new EBalancoStatus(2, "Fechado"); }
        }

        #endregion
    }
}

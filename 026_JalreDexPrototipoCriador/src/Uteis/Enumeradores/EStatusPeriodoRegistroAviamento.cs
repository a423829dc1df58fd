/*
 * Enumerator for the state of a dispensing register period, with int Ids 1 Pendente, 2 Aberto and
 * 3 Fechado, each built fresh per read.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EStatusPeriodoRegistroAviamento : EnumeradorAbstrato<EStatusPeriodoRegistroAviamento>
    {
        /// <summary>
        /// The parameter names are lowercase, so the getters use the named arguments id: and
        /// descricao:; renaming either parameter would break those calls.
        /// </summary>
        protected EStatusPeriodoRegistroAviamento(object id, string descricao) : base(id, descricao) { }
        protected EStatusPeriodoRegistroAviamento(object id) : base(id) { }

        public static EStatusPeriodoRegistroAviamento Pendente
        {
            get { return new EStatusPeriodoRegistroAviamento(id: 1, descricao: "Pendente"); }
        }

        public static EStatusPeriodoRegistroAviamento Aberto
        {
            get { return new EStatusPeriodoRegistroAviamento(id: 2, descricao: "Aberto"); }
        }


        public static EStatusPeriodoRegistroAviamento Fechado
        {
            get { return new EStatusPeriodoRegistroAviamento(id: 3, descricao: "Fechado"); }
        }

    }
}

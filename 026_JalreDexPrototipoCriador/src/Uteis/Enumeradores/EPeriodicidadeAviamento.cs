/*
 * Enumerator for the dispensing periodicity, with six values from Mensal to Anual. Their Ids are
 * the digit strings "1" to "6", and each getter builds a new instance per read.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EPeriodicidadeAviamento : EnumeradorAbstrato<EPeriodicidadeAviamento>
    {
        protected EPeriodicidadeAviamento(object Id, string Descricao) : base(Id, Descricao) { }

        protected EPeriodicidadeAviamento(object Id) : base(Id) { }

        /// <summary>
        /// Ids are strings, not numbers; for these single digits, lexical order still matches the
        /// order from Mensal to Anual.
        /// </summary>
        public static EPeriodicidadeAviamento Mensal
        {
            get { return new EPeriodicidadeAviamento(Id: "1", Descricao: "Mensal"); }
        }

        public static EPeriodicidadeAviamento Bimestral
        {
            get { return new EPeriodicidadeAviamento(Id: "2", Descricao: "Bimestral"); }
        }

        public static EPeriodicidadeAviamento Trimestral
        {
            get { return new EPeriodicidadeAviamento(Id: "3", Descricao: "Trimestral"); }
        }

        public static EPeriodicidadeAviamento Quadrimestral
        {
            get { return new EPeriodicidadeAviamento(Id: "4", Descricao: "Quadrimestral"); }
        }

        /// <summary>
        /// The Id is an ordinal, not a month count: Semestral is "5" and Anual is "6", while their
        /// periods are six and twelve months.
        /// </summary>
        public static EPeriodicidadeAviamento Semestral
        {
            get { return new EPeriodicidadeAviamento(Id: "5", Descricao: "Semestral"); }
        }

        public static EPeriodicidadeAviamento Anual
        {
            get { return new EPeriodicidadeAviamento(Id: "6", Descricao: "Anual"); }
        }

    }
}

/*
 * Enumerator for how an optical-prescription register term is referenced, with two short-Id
 * values: NumeroPaginas (1) and IntervaloDatas (2).
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EReferenciaTermoRegistroReceituarioOptico : EnumeradorAbstrato<EReferenciaTermoRegistroReceituarioOptico>
    {
        protected EReferenciaTermoRegistroReceituarioOptico(object Id, string Descricao) : base(Id, Descricao) { }

        protected EReferenciaTermoRegistroReceituarioOptico(object Id) : base(Id) { }

        /// <summary>
        /// Each read builds a new instance, so two reads are different objects by reference.
        /// </summary>
        public static EReferenciaTermoRegistroReceituarioOptico NumeroPaginas
        {
            get { return new EReferenciaTermoRegistroReceituarioOptico(Id: (short)1, Descricao: "Número de Páginas"); }
        }

        public static EReferenciaTermoRegistroReceituarioOptico IntervaloDatas
        {
            get { return new EReferenciaTermoRegistroReceituarioOptico(Id: (short)2, Descricao: "Intervalo de Datas"); }
        }
    }
}

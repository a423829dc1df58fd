/*
 * Enumerator for the kind of register term, Abertura (1) or Encerramento (2), both with short Ids.
 * Each getter builds a new instance through the protected two-argument constructor.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ETipoTermoRegistroReceituarioOptico : EnumeradorAbstrato<ETipoTermoRegistroReceituarioOptico>
    {
        protected ETipoTermoRegistroReceituarioOptico(object Id, string Descricao) : base(Id, Descricao) { }

        protected ETipoTermoRegistroReceituarioOptico(object Id) : base(Id) { }

        public static ETipoTermoRegistroReceituarioOptico Abertura
        {
            get { return new ETipoTermoRegistroReceituarioOptico(Id: (short)1, Descricao: "Abertura"); }
        }

        public static ETipoTermoRegistroReceituarioOptico Encerramento
        {
            get { return new ETipoTermoRegistroReceituarioOptico(Id: (short)2, Descricao: "Encerramento"); }
        }
    }
}

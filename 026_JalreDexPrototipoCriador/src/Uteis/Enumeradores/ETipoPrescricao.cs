/*
 * Enumerator for the prescription type, with two short-Id values: LenteOftalmica (1) and
 * LenteDeContato (2). Each getter creates a new instance on every read.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ETipoPrescricao : EnumeradorAbstrato<ETipoPrescricao>
    {
        protected ETipoPrescricao(object Id, string Descricao) : base(Id, Descricao) { }

        protected ETipoPrescricao(object Id) : base(Id) { }

        public static ETipoPrescricao LenteOftalmica
        {
            get { return new ETipoPrescricao(Id: (short)1, Descricao: "Lente Oftálmica"); }
        }

        public static ETipoPrescricao LenteDeContato
        {
            get { return new ETipoPrescricao(Id: (short)2, Descricao: "Lente de Contato"); }
        }
    }
}

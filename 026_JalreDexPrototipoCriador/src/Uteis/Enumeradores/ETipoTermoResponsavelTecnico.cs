/*
 * Enumerator for the kind of technical-lead term, Aceite (1) or Baixa (2), with short Ids and a
 * new instance on every getter read.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ETipoTermoResponsavelTecnico : EnumeradorAbstrato<ETipoTermoResponsavelTecnico>
    {
        protected ETipoTermoResponsavelTecnico(object Id, string Descricao) : base(Id, Descricao) { }

        protected ETipoTermoResponsavelTecnico(object Id) : base(Id) { }


        public static ETipoTermoResponsavelTecnico Aceite
        {
            get { return new ETipoTermoResponsavelTecnico(Id: (short)1, Descricao: "Aceite"); }
        }

        public static ETipoTermoResponsavelTecnico Baixa
        {
            get { return new ETipoTermoResponsavelTecnico(Id: (short)2, Descricao: "Baixa"); }
        }
    }
}

/*
 * Enumerator for how the technical lead is bound to the business, SocioProprietario (1) or
 * Funcionario (2). Each value has a short Id and is built fresh on every getter read.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EVinculoResponsavelTecnico : EnumeradorAbstrato<EVinculoResponsavelTecnico>
    {
        protected EVinculoResponsavelTecnico(object Id, string Descricao) : base(Id, Descricao) { }

        protected EVinculoResponsavelTecnico(object Id) : base(Id) { }

        public static EVinculoResponsavelTecnico SocioProprietario
        {
            get { return new EVinculoResponsavelTecnico(Id: (short)1, Descricao: "Sócio-Proprietário"); }
        }

        public static EVinculoResponsavelTecnico Funcionario
        {
            get { return new EVinculoResponsavelTecnico(Id: (short)2, Descricao: "Funcionário"); }
        }
    }
}

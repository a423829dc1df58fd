/*
 * Enumerator for the technical lead's training level. It has two values with short Ids 1 and 2 and
 * no value for 0, and each getter creates a new instance on every access.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ENivelFormacaoResponsavelTecnico : EnumeradorAbstrato<ENivelFormacaoResponsavelTecnico>
    {
        protected ENivelFormacaoResponsavelTecnico(object Id, string Descricao) : base(Id, Descricao) { }

        protected ENivelFormacaoResponsavelTecnico(object Id) : base(Id) { }

        public static ENivelFormacaoResponsavelTecnico TecnicoOptica
        {
            get { return new ENivelFormacaoResponsavelTecnico(Id: (short)1, Descricao: "Técnico em Óptica"); }
        }

        public static ENivelFormacaoResponsavelTecnico TecnicoOptometria
        {
            get { return new ENivelFormacaoResponsavelTecnico(Id: (short)2, Descricao: "Técnico em Optometria"); }
        }

    }
}

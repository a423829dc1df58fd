/*
 * Defines a fixed set of tax incidence values as a class-based enumerator on EnumeradorAbstrato.
 * The constructors are protected, so only this class and its subclasses can create members. Each
 * static property builds an instance with an int id from 1 to 5 and a display description.
 */
using System;
using JalteTia.Enumeradores;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EIncidenciaTributaria: EnumeradorAbstrato<EIncidenciaTributaria>
    {
        protected EIncidenciaTributaria(object id, string descricao)
            : base(id, descricao)
        {
        }

        protected EIncidenciaTributaria(object id)
            : base(id)
        {
        }

        public static EIncidenciaTributaria SimplesNacional
        {
            // Every read of a property returns a new object, so two reads of SimplesNacional are
            // separate instances.
            get { return new EIncidenciaTributaria(1, "Simples Nascional"); }
        }

        public static EIncidenciaTributaria SimplesNacionalExcessoDeSublimite
        {
            get { return new EIncidenciaTributaria(2, "Simples Nascional - Excesso de sublimite(real)"); }
        }

        public static EIncidenciaTributaria LucroPresumido
        {
            get { return new EIncidenciaTributaria(3, "Lucro Presumido"); }
        }

        public static EIncidenciaTributaria LucroReal
        {
            get { return new EIncidenciaTributaria(4, "Lucro Real"); }
        }

        public static EIncidenciaTributaria LucroArbitrario
        {
            get { return new EIncidenciaTributaria(5, "Lucro Arbitrario"); }
        }
    }

}

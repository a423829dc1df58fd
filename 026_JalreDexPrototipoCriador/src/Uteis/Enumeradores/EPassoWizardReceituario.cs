/*
 * Enumerator for the prescription wizard's steps. Its int Ids rise from PassoInicial (1) through
 * the prescriber/patient, prescription, laboratory and summary steps to PassoFinal (6).
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class EPassoWizardReceituario : EnumeradorAbstrato<EPassoWizardReceituario>
    {
        protected EPassoWizardReceituario(object Id, string Descricao) : base(Id, Descricao) { }

        protected EPassoWizardReceituario(object Id) : base(Id) { }

        /// <summary>
        /// Unlike most enumerators here, these Ids are plain int literals rather than short, and
        /// the descriptions are single words without accents.
        /// </summary>
        public static EPassoWizardReceituario PassoInicial
        {
            get { return new EPassoWizardReceituario(Id: 1, Descricao: "Inicio"); }
        }

        public static EPassoWizardReceituario PassoPrescritorPaciente
        {
            get { return new EPassoWizardReceituario(Id: 2, Descricao: "PrescritorPaciente"); }
        }

        public static EPassoWizardReceituario PassoReceituario
        {
            get { return new EPassoWizardReceituario(Id: 3, Descricao: "Receituario"); }
        }

        public static EPassoWizardReceituario PassoLaboratorio
        {
            get { return new EPassoWizardReceituario(Id: 4, Descricao: "Laboratorio"); }
        }

        public static EPassoWizardReceituario PassoResumo
        {
            get { return new EPassoWizardReceituario(Id: 5, Descricao: "Resumo"); }
        }

        /// <summary>
        /// Id 6 is the highest, so ordering by Id places PassoFinal last.
        /// </summary>
        public static EPassoWizardReceituario PassoFinal
        {
            get { return new EPassoWizardReceituario(Id: 6, Descricao: "Fim"); }
        }
    }
}

/*
 * Groups the characteristics gathered for one query concept together with the class and entity it
 * targets. Identity is a sequence number from a static counter, so two concepts are equal only
 * when they are the same created instance, whatever their contents.
 */
using System.Collections.Generic;

namespace JalteTia.DominioProblema.AjudanteConsulta
{
    public class ConceitoMontagemCriterio
    {
        private static long _contadorIdConceito;
        private readonly long _idConceito;
        private PropriedadesCriterioConsulta _propriedadesCriterioConsulta = new PropriedadesCriterioConsulta();
        private IList<CaracteristicasAplicacaoConsulta> _caracteristicasAplicacao = new List<CaracteristicasAplicacaoConsulta>();


        public ConceitoMontagemCriterio()
        {
            // Takes the counter's current value and then increments it: the first concept gets 0
            // and the next gets 1.
            _idConceito = _contadorIdConceito++;
        }

        public PropriedadesCriterioConsulta PropriedadesCriterioConsulta
        {
            get { return _propriedadesCriterioConsulta; }
            set { _propriedadesCriterioConsulta = value; }
        }

        public void AdicioneCaracteristica(CaracteristicasAplicacaoConsulta detalhe)
        {
            _caracteristicasAplicacao.Add(detalhe);
        }

        public IList<CaracteristicasAplicacaoConsulta> Caracteristicas
        {
            get { return _caracteristicasAplicacao; }
        }


        public override bool Equals(object obj)
        {
            return obj is ConceitoMontagemCriterio && ((ConceitoMontagemCriterio)obj)._idConceito.Equals(_idConceito);
        }

        public override int GetHashCode()
        {
            return _idConceito.GetHashCode();
        }

        /// <summary>
        /// Names the concept by its target class, so a non-null PropriedadesCriterioConsulta needs
        /// a ClasseObjeto; a null one gives three dots.
        /// </summary>
        public override string ToString()
        {
            return this.PropriedadesCriterioConsulta != null ? this.PropriedadesCriterioConsulta.ClasseObjeto.Name : "...";
        }
    }
}

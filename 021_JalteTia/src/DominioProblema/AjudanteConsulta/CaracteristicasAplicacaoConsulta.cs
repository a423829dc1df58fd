/*
 * Describes how one bound property takes part in a query criterion: the concept it belongs to, its
 * editor and field settings, and the value criterion applied to it.
 */
using System;
using System.Reflection;
using JalteTia.Enumeradores;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.DominioProblema.AjudanteConsulta
{
    [Serializable]
    public class CaracteristicasAplicacaoConsulta : Interfaces.ICaracteristicaAplicacaoConsulta
    {
        public CaracteristicasAplicacaoConsulta(ConceitoMontagemCriterio conceito)
        {
            this.Conceito = conceito;
        }

        public PropertyInfo PropriedadeLigacao { get; set; }
        public bool CampoBuscaAutoComplete { get; set; }
        public ETipoEditorDados EditorDados { get; set; }
        public bool EhLiteral { get; set; }
        public bool CampoIdentificador { get; set; }
        public string ValorConstante { get; set; }
        public string NomeDoCampo { get; set; }
        public ObjetoValorCriterio ValorCriterio { get; set; }
        public ConceitoMontagemCriterio Conceito { get; set; }
        public string Expressao
        {
            get { return this?.ToString() + " " + (ValorCriterio != null ? ValorCriterio.Expressao : ""); }
        }

        /// <summary>
        /// Needs PropriedadeLigacao to be set. For example, a concept of class Cliente with
        /// property Nome gives Cliente.Nome, and Expressao then appends the criterion, as in
        /// Cliente.Nome = Ana.
        /// </summary>
        public override string ToString()
        {
            return Conceito?.ToString() + "." + this.PropriedadeLigacao.Name;
        }
    }
}

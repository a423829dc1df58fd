/*
 * Turns a caller's choice of field, criterion label and filter text into a ConsultaCadastros for a
 * registry search. Subclasses supply the list of fields, the criteria allowed for a field, and the
 * mapping from a field label to the name put in the query. This base maps criterion labels to
 * ECriterioConsulta, copies TipoCadastro into the query, and checks that filters for non-text
 * fields are numeric.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Consultas;

namespace GalraRex.Controle.Controladores.Consultas
{
    public abstract class ControladorConsultaCadastros
    {
        /// <summary>
        /// Governs both query building and filter checking: true marks the query field as text and
        /// skips the numeric check.
        /// </summary>
        protected bool CampoString;
        
        public abstract List<string> ObterListaCampos();
        public abstract List<string> ObterListaCriterios(string campo);
        protected abstract string ObterNomeCampo(string campo);

        public ETipoCadastro TipoCadastro { get; set; }

        /// <summary>
        /// Any label not listed, including null or an empty string, maps to
        /// ECriterioConsulta.Igual.
        /// </summary>
        protected ECriterioConsulta ObterCriterio(string criterio)
        {
            switch (criterio)
            {
                case "Contem":
                    return ECriterioConsulta.Contem;
                case "Inicia":
                    return ECriterioConsulta.Inicio;
                case "Termina":
                    return ECriterioConsulta.Fim;
                case "Maior":
                    return ECriterioConsulta.Maior;
                case "Menor":
                    return ECriterioConsulta.Menor;
            }
            return ECriterioConsulta.Igual;
        }

        public ConsultaCadastros ObterObjetoConsulta(string campo, string criterio, string condicao)
        {
            ConsultaCadastros consulta = new ConsultaCadastros();
            
            // ObterNomeCampo runs before CampoString is read, so any value the override sets while
            // resolving the field is the one the query records.
            consulta.Campo.Campo = ObterNomeCampo(campo);
            consulta.Campo.TipoString = CampoString;
            consulta.Criterio = ObterCriterio(criterio);
            consulta.Filtro = condicao;
            consulta.TipoCadastro = TipoCadastro;

            return consulta;
        }

        /// <summary>
        /// Accepts any text for string fields and an empty filter for any field; otherwise the
        /// filter must pass UtilitarioNumerico.IsNumeric.
        /// </summary>
        public bool VerificarCondicao(string condicao)
        {
            if (CampoString)
            {
                return true;
            }
            if (condicao == "") return true;
            return JalteTia.Utilitarios.UtilitarioNumerico.
                IsNumeric(condicao);
        }
    }
}

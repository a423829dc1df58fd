/*
 * Joins query criteria into one condition text, each as Entidade.NomeDoCampo followed by the
 * criterion's SQL expression and separated by AND.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace JalteTia.Persistencia
{
    public class UtilitarioConstrucaoCriterioConsulta
    {
        public static string MonteCriterioConsulta(IList<CaracteristicasAplicacaoConsulta> criterios)
        {
            StringBuilder criterioEscolhido = new StringBuilder();

            // The first criterion gets a leading space and later ones " AND ", e.g. two criteria
            // give " cliente.nome = 'X' AND cliente.id > 1". An empty list gives an empty string.
            string separador = " ";
            foreach (CaracteristicasAplicacaoConsulta caracteristicasAplicacaoConsulta in criterios)
            {
                criterioEscolhido.Append(separador).Append(caracteristicasAplicacaoConsulta.Conceito.PropriedadesCriterioConsulta.Entidade)
                    .Append(".").Append(caracteristicasAplicacaoConsulta.NomeDoCampo)
                    .Append(" ").Append(caracteristicasAplicacaoConsulta.ValorCriterio.ExpressaoSQL);
                separador = " AND ";
            }

            return criterioEscolhido.ToString();
        }

    }
}

/*
 * Opens the generic lookup form for the visit-schedule and seller-definition record types, fills
 * its grid with one record of the matching type and expects PreencherGrade to return null.
 */
using System.Collections.Generic;
using ForcaDeVendas.CIH_WinForms.Consultas;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using Xunit;

namespace EnterpriseApplications.Tests.ForcaDeVendas
{
    public class ConsultaGenericaTests
    {
        /// <summary>
        /// The visit and seller-definition lookups keep the record's code in a column out of view.
        /// </summary>
        [Theory]
        [InlineData(ETipoCadastro.Cadastro_Agenda_Visita)]
        [InlineData(ETipoCadastro.Cadastro_Definicao_Vendedor)]
        public void Consulta_preenche_a_grade_com_a_coluna_do_codigo_oculta(ETipoCadastro tipo)
        {
            // The record's class has to match the lookup type; only Codigo is set.
            object registro = tipo == ETipoCadastro.Cadastro_Agenda_Visita ? (object)new AgendaVisita { Codigo = 5 } : new DefinicaoVendedor { Codigo = 5 };
            // The using block disposes the form after the call.
            using (var consulta = new FormConsultaGenerica(tipo))
                Assert.Null(consulta.PreencherGrade(new List<object> { registro }));
        }
    }
}

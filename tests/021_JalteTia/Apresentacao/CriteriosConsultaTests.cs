using System.Linq;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.DominioProblema.AjudanteConsulta;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Entidades;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia.Apresentacao
{
    /// <summary>
    /// The criteria a report panel lets the user build (as GalraRex's transport summary does): the
    /// field chosen decides the operators and the editor, each value added becomes a condition on
    /// its concept's table alias, and removing it drops the condition.
    /// </summary>
    public class CriteriosConsultaTests
    {
        private static ConceitoMontagemCriterio Conceito(string entidade, params CaracteristicasAplicacaoConsulta[] campos)
        {
            var conceito = new ConceitoMontagemCriterio
            {
                PropriedadesCriterioConsulta = new PropriedadesCriterioConsulta { Entidade = new Entidade { Nome = entidade }, ClasseObjeto = typeof(IFabricante) }
            };
            foreach (var campo in campos)
            {
                campo.Conceito = conceito;
                campo.PropriedadeLigacao = typeof(IFabricante).GetProperty("Nome");
                conceito.AdicioneCaracteristica(campo);
            }
            return conceito;
        }

        private static CaracteristicasAplicacaoConsulta Campo(string nome, ETipoEditorDados editor, bool ehLiteral)
        {
            return new CaracteristicasAplicacaoConsulta(null) { NomeDoCampo = nome, EditorDados = editor, EhLiteral = ehLiteral };
        }

        private static T Controle<T>(Control pai, string nome) where T : Control
        {
            return pai.Controls.Find(nome, true).OfType<T>().First();
        }

        [Fact]
        public void Criterios_escolhidos_na_tela_viram_condicoes_sobre_o_apelido_de_cada_conceito()
        {
            using (var form = new Form())
            {
                var criterios = new SbCriteriosConsulta();
                form.Controls.Add(criterios);
                form.Show();
                var campos = Controle<ComboBox>(criterios, "cbxCamposParaCriterio");
                var operadores = Controle<ComboBox>(criterios, "cbxCriterio");
                var adicionar = Controle<Button>(criterios, "sbSimpleButton1");

                criterios.AdicioneConceitoCriterio(Conceito("cl", Campo("razao_social", ETipoEditorDados.Alfanumerico, true)));
                campos.SelectedIndex = 0;
                // A text field offers "starts with"; the value is quoted, its quote doubled.
                operadores.SelectedItem = operadores.Items.Cast<EOperadorCriterio>().Single(o => o == EOperadorCriterio.IniciaCom);
                Controle<SbTextEdit>(criterios, "txtAlfanumerico").Text = "D'AV";
                adicionar.PerformClick();

                // A later concept's fields replace the field list; the earlier value stays.
                criterios.AdicioneConceitoCriterio(Conceito("cd", Campo("codigo", ETipoEditorDados.Numerico, false), Campo("cidade", ETipoEditorDados.Alfanumerico, true)));
                campos.SelectedIndex = 0;
                // A number field has no "starts with", and its editor is the masked box.
                Assert.DoesNotContain(operadores.Items.Cast<EOperadorCriterio>(), o => o == EOperadorCriterio.IniciaCom);
                Assert.Single(criterios.Controls.Find("txtAlfanumerico", true).OfType<SbMaskedEdit>());
                // The text editor has left the panel, so only the number editor sits beside the combos.
                Assert.Single(criterios.Controls.Find("txtAlfanumerico", true));
                // A field with no value added gives no condition.
                Assert.Equal(" cl.razao_social LIKE 'D''AV%' ", UtilitarioConstrucaoCriterioConsulta.MonteCriterioConsulta(criterios.ObtenhaCriteriosDaconsulta()));

                campos.SelectedIndex = 1;
                operadores.SelectedItem = operadores.Items.Cast<EOperadorCriterio>().Single(o => o == EOperadorCriterio.Igual);
                Controle<SbTextEdit>(criterios, "txtAlfanumerico").Text = "SÃO PAULO";
                adicionar.PerformClick();
                Assert.Equal(" cl.razao_social LIKE 'D''AV%'  AND cd.cidade = 'SÃO PAULO' ", UtilitarioConstrucaoCriterioConsulta.MonteCriterioConsulta(criterios.ObtenhaCriteriosDaconsulta()));

                // Removing the row under the grid's cursor (the first) drops its condition.
                Controle<Button>(criterios, "sbSimpleButton2").PerformClick();
                Assert.Equal(" cd.cidade = 'SÃO PAULO' ", UtilitarioConstrucaoCriterioConsulta.MonteCriterioConsulta(criterios.ObtenhaCriteriosDaconsulta()));
            }
        }

        [Fact]
        public void Numero_de_quatro_digitos_entra_inteiro_na_condicao()
        {
            using (var form = new Form())
            {
                var criterios = new SbCriteriosConsulta();
                form.Controls.Add(criterios);
                form.Show();
                var operadores = Controle<ComboBox>(criterios, "cbxCriterio");

                criterios.AdicioneConceitoCriterio(Conceito("cd", Campo("codigo", ETipoEditorDados.Numerico, false)));
                Controle<ComboBox>(criterios, "cbxCamposParaCriterio").SelectedIndex = 0;
                operadores.SelectedItem = operadores.Items.Cast<EOperadorCriterio>().Single(o => o == EOperadorCriterio.Igual);
                Controle<SbMaskedEdit>(criterios, "txtAlfanumerico").Text = "1234";
                Controle<Button>(criterios, "sbSimpleButton1").PerformClick();

                Assert.Equal(" cd.codigo = 1234 ", UtilitarioConstrucaoCriterioConsulta.MonteCriterioConsulta(criterios.ObtenhaCriteriosDaconsulta()));
            }
        }
    }
}

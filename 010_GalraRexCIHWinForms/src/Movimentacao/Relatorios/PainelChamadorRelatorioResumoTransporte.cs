/*
 * Runs a window that collects client filters and launches the transport summary report. The
 * constructor builds the designer controls, creates a controller bound to this form, and registers
 * one client criterion concept with the criteria panel. When the button is clicked, the panel's
 * criteria go to the controller, and the data it returns is bound to a report and shown as a
 * preview.
 */
using GalraRex.Controle.Controladores.Movimentacao.Relatorios;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.DominioProblema.AjudanteConsulta;
using JalteTia.Persistencia.Entidades;
using System;

namespace GalraRex.CIH_WinForms.Movimentacao.Relatorios
{
    public partial class PainelChamadorRelatorioResumoTransporte : FormBaseWin
    {
        /// <summary>
        /// Created once in the constructor and used by every report request from the button.
        /// </summary>
        private IControladorRelatorioResumoTransporte controlador;
        public PainelChamadorRelatorioResumoTransporte()
        {
            // Must run first, because it creates sbCriteriosConsulta1, which the criterion setup
            // below uses.
            InitializeComponent();

            this.controlador = new ControladorRelatorioResumoTransporte(this);

            this.IniciarDadosConceitosCriterio();
        }

        /// <summary>
        /// Registers a single concept for the entity aliased "cl" and typed as ICliente. It has two
        /// literal alphanumeric fields: column razao_social bound to Nome and column cgc bound to
        /// CpfCnpj. GetProperty yields null if ICliente has no property by that name.
        /// </summary>
        private void IniciarDadosConceitosCriterio()
        {
            // ---------------------------------------
            // Crie o conceito de montagem do criterio
            ConceitoMontagemCriterio conceitoCliente = new ConceitoMontagemCriterio()
            {
                PropriedadesCriterioConsulta = new PropriedadesCriterioConsulta()
                {
                    Entidade = new Entidade()
                    {
                        Nome = "cl"
                    },
                    ClasseObjeto = typeof(ICliente)
                },
            };

            // ---------------------------------------
            // Adicione as caracteristicas de aplicacao do campo e propriedades de ligacao

            // Cliente nome
            conceitoCliente.AdicioneCaracteristica(new CaracteristicasAplicacaoConsulta(conceitoCliente)
            {
                CampoBuscaAutoComplete = false,
                EditorDados = JalteTia.Enumeradores.Apresentacao.ETipoEditorDados.Alfanumerico,
                CampoIdentificador = false,
                EhLiteral = true,
                NomeDoCampo = "razao_social",
                PropriedadeLigacao = conceitoCliente.PropriedadesCriterioConsulta.ClasseObjeto.GetProperty("Nome")
            });

            // Cliente cpf
            conceitoCliente.AdicioneCaracteristica(new CaracteristicasAplicacaoConsulta(conceitoCliente)
            {
                CampoBuscaAutoComplete = false,
                EditorDados = JalteTia.Enumeradores.Apresentacao.ETipoEditorDados.Alfanumerico,
                CampoIdentificador = false,
                EhLiteral = true,
                NomeDoCampo = "cgc",
                PropriedadeLigacao = conceitoCliente.PropriedadesCriterioConsulta.ClasseObjeto.GetProperty("CpfCnpj"),                        
            });
            // --------------------------------
            // Adicione o conceito de criterio
            this.sbCriteriosConsulta1.AdicioneConceitoCriterio(conceitoCliente);

        }

        private void sbSimpleButton1_Click(object sender, EventArgs e)
        {
            // Reads whatever criteria the user filled in on the concept registered at
            // construction.
            var parametrosDeConsulta = sbCriteriosConsulta1.ObtenhaCriteriosDaconsulta();
            var dadosTransportesPeriodo = this.controlador.ObtenhaDadosRelatorio(parametrosDeConsulta);
            // Each click builds a new report instance, so earlier previews keep their own data.
            var relatorio = new RelatorioResumoTransportes();
            relatorio.DataSource = dadosTransportesPeriodo;
            relatorio.ShowPreview();
        }
    }
}

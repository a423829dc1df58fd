/*
 * Service-order search form: the base gets the title, "Descricao" and eight filter options, two
 * columns are added, and a check box with two date pickers for the issue period sits along the
 * bottom-left of the window. The controller is created with this form as its view and runs each
 * query. It also supplies the company. The period is exposed as an on/off flag plus two date
 * strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Finds service orders by a criterion, optionally within an issue period.
    /// </summary>
    public class PesquisaOrdemServico : PesquisaCadastroBase<IOrdemServico>, IPesquisaOrdemServico
    {
        private readonly IControladorPesquisaOrdemServico _ctrl;
        private CheckBox chkDataEmissao;
        private DateTimePicker dtpInicial;
        private DateTimePicker dtpFinal;

        public PesquisaOrdemServico()
            : base("Pesquisa de Ordens de Serviço", "Descricao", EFiltrosPesquisa.NumeroOS, EFiltrosPesquisa.NomeCliente, EFiltrosPesquisa.CPF,
                EFiltrosPesquisa.NomePaciente, EFiltrosPesquisa.NomePrescritor, EFiltrosPesquisa.RegistroOrgaoPrescritor, EFiltrosPesquisa.Laboratorio,
                EFiltrosPesquisa.NomeVendedor)
        {
            AdicioneColuna("Paciente", "NomePaciente", 150);
            AdicioneColuna("Status", "DescricaoStatusOrdemServico", 80);
            // Fixed coordinates with bottom-left anchoring keep these controls at the same
            // distance from the bottom and left edges when the window is resized.
            chkDataEmissao = new CheckBox { Name = "chkDataEmissao", Text = "Emissão de", Location = new Point(12, 334), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            dtpInicial = new DateTimePicker { Name = "dtpInicial", Format = DateTimePickerFormat.Short, Location = new Point(100, 332), Width = 95, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            dtpFinal = new DateTimePicker { Name = "dtpFinal", Format = DateTimePickerFormat.Short, Location = new Point(200, 332), Width = 95, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.AddRange(new Control[] { chkDataEmissao, dtpInicial, dtpFinal });
            // Created only after all the controls exist, since the controller receives this whole
            // form as its view.
            _ctrl = CriadorControladorPesquisa.CrieControladorPesquisaOrdemServico(this);
        }

        public override void ExecutaConsulta()
        {
            _ctrl.PesquisaOrdemServico();
        }

        /// <summary>
        /// Delegates to the controller; this form keeps no company of its own.
        /// </summary>
        public IEmpresa Empresa
        {
            get { return _ctrl.Empresa; }
        }

        /// <summary>
        /// Only this flag says whether the period applies, because the pickers always hold some
        /// date even when it is off.
        /// </summary>
        public bool FiltroDataEmissao
        {
            get { return chkDataEmissao.Checked; }
            set { chkDataEmissao.Checked = value; }
        }

        /// <summary>
        /// The getter formats with the current culture and drops the time of day. The setter uses
        /// DateTime.Parse, so null throws ArgumentNullException, unreadable text throws
        /// FormatException, and a date outside the picker's range is rejected by the picker.
        /// </summary>
        public string DataEmissaoInicial
        {
            get { return dtpInicial.Value.ToShortDateString(); }
            set { dtpInicial.Value = DateTime.Parse(value); }
        }

        /// <summary>
        /// Same formatting and parsing as DataEmissaoInicial, applied to the second picker.
        /// </summary>
        public string DataEmissaoFinal
        {
            get { return dtpFinal.Value.ToShortDateString(); }
            set { dtpFinal.Value = DateTime.Parse(value); }
        }
    }
}

/*
 * Builds an optical prescription entry form in code and acts as the view for a prescription
 * controller. The constructor lays out the date, the lens-kind radio buttons, the frame and lens
 * lists and three grids of text boxes, and registers every text box in a dictionary keyed by name.
 * The per-measure properties read and write through that dictionary. The controller is created
 * with this control, clears and shows the initial screen, and then receives user changes through
 * event handlers, toggling and filling controls through the Habilite methods and the properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Optical prescription panel: kind of lens, frame source, far and near values of each eye,
    /// near addition and visual acuity, kept in step with the prescription by its controller.
    /// </summary>
    public class CadastroPrescricao : SbUserControl, ICadastroPrescricao
    {
        /// <summary>
        /// Measure key suffixes, paired by index with TitulosMedidas, so both arrays must keep the
        /// same length and order. Column c takes suffix Medidas[c] and header TitulosMedidas[c].
        /// </summary>
        private static readonly string[] Medidas = { "esf", "cil", "eixo", "dnp", "alt", "curva", "diametro" };
        private static readonly string[] TitulosMedidas = { "ESF", "CIL", "EIXO", "DNP", "ALT", "CURVA", "DIÂM." };
        /// <summary>
        /// Created in the constructor with this control as its view, so it exists only after
        /// InitializeComponent has run.
        /// </summary>
        private readonly IControladorCadastroPrescricao _ctrl;
        /// <summary>
        /// Holds 36 text boxes: 14 far, 14 near, 2 near addition and 6 acuity. The keys are
        /// distance, eye and measure joined, for example "Longe" + "OD" + "esf" = "LongeODesf".
        /// </summary>
        private readonly Dictionary<string, TextBox> _campos = new Dictionary<string, TextBox>();
        /// <summary>
        /// A single list that each read of Inconsistencias clears and refills, so any reference
        /// held from an earlier read also shows the new contents.
        /// </summary>
        private readonly IList<string> _inconsistencias = new List<string>();
        private MaskedTextBox txtData;
        private RadioButton rdbLenteOftalmica;
        private RadioButton rdbLenteContato;
        private ComboBox cbxFonteArmacao;
        private ComboBox cbxTipoLenteOculos;
        private GroupBox grpLonge;
        private GroupBox grpPerto;
        private GroupBox grpAcuidade;

        public CadastroPrescricao()
        {
            // Must run first, because the combo boxes and every _campos key used below are created
            // there.
            InitializeComponent();
            cbxTipoLenteOculos.Items.AddRange(new object[] { ETipoLenteOculos.MonofocalPerto, ETipoLenteOculos.MonofocalLonge, ETipoLenteOculos.Bifocal, ETipoLenteOculos.Multifocal });
            _ctrl = CriadorControladoresCadastros.CrieCtrlCadPrescricao(this);
            // The handlers are attached only after this initial clear and display, so changes the
            // controller makes to the radio buttons or fields here raise no controller callbacks.
            _ctrl.LimparTela();
            _ctrl.ExibaTelaInicial();
            // Only one radio button is wired. Both share this control as their container, so
            // checking either one unchecks the other, and this event fires on every switch.
            rdbLenteOftalmica.CheckedChanged += (s, e) => _ctrl.ExibirControlesPorTipoPrescricao();
            // SelectionChangeCommitted fires only on a user choice, not when SelectedIndex is set
            // in code, so the TipoLenteOculos setter does not call back into the controller.
            cbxTipoLenteOculos.SelectionChangeCommitted += (s, e) => _ctrl.ExibirControlesPorTipoLenteOculos();
            // Leaving either the far sphere or the near addition of an eye calls the same
            // controller method for that eye.
            _campos["LongeODesf"].Leave += (s, e) => _ctrl.CalculeValorEsferaOD();
            _campos["PertoODAdicao"].Leave += (s, e) => _ctrl.CalculeValorEsferaOD();
            _campos["LongeOEesf"].Leave += (s, e) => _ctrl.CalculeValorEsferaOE();
            _campos["PertoOEAdicao"].Leave += (s, e) => _ctrl.CalculeValorEsferaOE();
            _campos["LongeODcil"].Leave += (s, e) => _ctrl.AtualizeValorPertoODCilindro();
            _campos["LongeOEcil"].Leave += (s, e) => _ctrl.AtualizeValorPertoOECilindro();
            _campos["LongeODeixo"].Leave += (s, e) => _ctrl.AtualizeValorPertoODEixo();
            _campos["LongeOEeixo"].Leave += (s, e) => _ctrl.AtualizeValorPertoOEEixo();
        }

        #region ICadastroPrescricao

        /// <summary>
        /// Filled with the date check each time it is read; the caller may clear it.
        /// </summary>
        public IList<string> Inconsistencias
        {
            get
            {
                // Refilled on each read, so the result always reflects the controller's current
                // check rather than accumulating earlier entries.
                _inconsistencias.Clear();
                foreach (string inconsistencia in _ctrl.GetInconsistencias())
                    _inconsistencias.Add(inconsistencia);
                return _inconsistencias;
            }
        }

        public IPrescricao BPO
        {
            get { return _ctrl.Prescricao; }
            set { _ctrl.Prescricao = value; }
        }

        public void LimparControles()
        {
            _ctrl.LimparTela();
            _ctrl.ExibaTelaInicial();
        }

        public void HabiliteControlesPorTipoPrescricao(bool habilitar)
        {
            cbxTipoLenteOculos.Enabled = !habilitar;
        }

        public void HabiliteControlesFonteArmacaoOculos()
        {
            // Replaces the options with the three frame sources and selects the first, Nenhuma.
            // Clearing first keeps repeated calls from duplicating items.
            cbxFonteArmacao.Items.Clear();
            cbxFonteArmacao.Items.AddRange(new object[] { EFonteArmacao.Nenhuma, EFonteArmacao.DaLoja, EFonteArmacao.DoCliente });
            cbxFonteArmacao.SelectedIndex = 0;
            cbxFonteArmacao.Enabled = true;
        }

        public void HabiliteControlesFonteArmacaoLenteContato()
        {
            // Only Nenhuma is offered and the list is locked, so a contact-lens prescription
            // always reports no frame source.
            cbxFonteArmacao.Items.Clear();
            cbxFonteArmacao.Items.Add(EFonteArmacao.Nenhuma);
            cbxFonteArmacao.SelectedIndex = 0;
            cbxFonteArmacao.Enabled = false;
        }

        public void HabiliteControlesAcuidadeVisual(bool habilitar)
        {
            grpAcuidade.Enabled = habilitar;
        }

        public void HabiliteControlesLonge(bool habilitar)
        {
            HabiliteOlhos("Longe", habilitar);
        }

        public void HabiliteControlesPerto(bool habilitar)
        {
            HabiliteOlhos("Perto", habilitar);
        }

        public void HabiliteControlesAdicaoPerto(bool habilitar)
        {
            // The addition boxes are toggled separately because HabiliteOlhos covers only the
            // seven measures of each eye.
            _campos["PertoODAdicao"].Enabled = _campos["PertoOEAdicao"].Enabled = habilitar;
        }

        public long Codigo { get; set; }
        public long CodigoLongeOD { get; set; }
        public long CodigoLongeOE { get; set; }
        public long CodigoPertoOD { get; set; }
        public long CodigoPertoOE { get; set; }
        public long CodigoAcuidade { get; set; }

        public string GetData(bool excluirMascara)
        {
            // The mask format is switched only for this read. With "01022020" typed into the mask,
            // excluding it gives "01022020" and including it gives "01/02/2020".
            txtData.TextMaskFormat = excluirMascara ? MaskFormat.ExcludePromptAndLiterals : MaskFormat.IncludeLiterals;
            string data = txtData.Text;
            // Restored so that the Data getter, which reads Text directly, keeps returning the
            // value with its slashes.
            txtData.TextMaskFormat = MaskFormat.IncludeLiterals;
            return data.Trim();
        }

        public string Data
        {
            get { return txtData.Text; }
            set { txtData.Text = value; }
        }

        public bool HeLenteOftalmica
        {
            get { return rdbLenteOftalmica.Checked; }
            set { rdbLenteOftalmica.Checked = value; }
        }

        public bool HeLenteDeContato
        {
            get { return rdbLenteContato.Checked; }
            set { rdbLenteContato.Checked = value; }
        }

        /// <summary>
        /// A frame source not offered by the list (or none) leaves the list unselected.
        /// </summary>
        public EFonteArmacao FonteArmacao
        {
            // With nothing selected, SelectedItem is null and the getter returns Nenhuma instead
            // of null.
            get { return cbxFonteArmacao.SelectedItem as EFonteArmacao ?? EFonteArmacao.Nenhuma; }
            // A value missing from the current list gets index -1 from IndiceDe and clears the
            // selection instead of throwing. After the contact-lens setup, for example, DaLoja
            // clears it.
            set { cbxFonteArmacao.SelectedIndex = value == null ? -1 : IndiceDe(cbxFonteArmacao, value); }
        }

        public ETipoLenteOculos TipoLenteOculos
        {
            // Falls back to MonofocalPerto when nothing is selected, so callers never see null.
            get { return cbxTipoLenteOculos.SelectedItem as ETipoLenteOculos ?? ETipoLenteOculos.MonofocalPerto; }
            set { cbxTipoLenteOculos.SelectedIndex = value == null ? -1 : IndiceDe(cbxTipoLenteOculos, value); }
        }

        public string LongeODesf { get { return Valor("LongeODesf"); } set { Defina("LongeODesf", value); } }
        public string LongeODcil { get { return Valor("LongeODcil"); } set { Defina("LongeODcil", value); } }
        public string LongeODeixo { get { return Valor("LongeODeixo"); } set { Defina("LongeODeixo", value); } }
        public string LongeODdnp { get { return Valor("LongeODdnp"); } set { Defina("LongeODdnp", value); } }
        public string LongeODalt { get { return Valor("LongeODalt"); } set { Defina("LongeODalt", value); } }
        public string LongeODcurva { get { return Valor("LongeODcurva"); } set { Defina("LongeODcurva", value); } }
        public string LongeODdiametro { get { return Valor("LongeODdiametro"); } set { Defina("LongeODdiametro", value); } }
        public string LongeOEesf { get { return Valor("LongeOEesf"); } set { Defina("LongeOEesf", value); } }
        public string LongeOEcil { get { return Valor("LongeOEcil"); } set { Defina("LongeOEcil", value); } }
        public string LongeOEeixo { get { return Valor("LongeOEeixo"); } set { Defina("LongeOEeixo", value); } }
        public string LongeOEdnp { get { return Valor("LongeOEdnp"); } set { Defina("LongeOEdnp", value); } }
        public string LongeOEalt { get { return Valor("LongeOEalt"); } set { Defina("LongeOEalt", value); } }
        public string LongeOEcurva { get { return Valor("LongeOEcurva"); } set { Defina("LongeOEcurva", value); } }
        public string LongeOEdiametro { get { return Valor("LongeOEdiametro"); } set { Defina("LongeOEdiametro", value); } }
        public string PertoODesf { get { return Valor("PertoODesf"); } set { Defina("PertoODesf", value); } }
        public string PertoODcil { get { return Valor("PertoODcil"); } set { Defina("PertoODcil", value); } }
        public string PertoODeixo { get { return Valor("PertoODeixo"); } set { Defina("PertoODeixo", value); } }
        public string PertoODdnp { get { return Valor("PertoODdnp"); } set { Defina("PertoODdnp", value); } }
        public string PertoODalt { get { return Valor("PertoODalt"); } set { Defina("PertoODalt", value); } }
        public string PertoODcurva { get { return Valor("PertoODcurva"); } set { Defina("PertoODcurva", value); } }
        public string PertoODdiametro { get { return Valor("PertoODdiametro"); } set { Defina("PertoODdiametro", value); } }
        public string PertoOEesf { get { return Valor("PertoOEesf"); } set { Defina("PertoOEesf", value); } }
        public string PertoOEcil { get { return Valor("PertoOEcil"); } set { Defina("PertoOEcil", value); } }
        public string PertoOEeixo { get { return Valor("PertoOEeixo"); } set { Defina("PertoOEeixo", value); } }
        public string PertoOEdnp { get { return Valor("PertoOEdnp"); } set { Defina("PertoOEdnp", value); } }
        public string PertoOEalt { get { return Valor("PertoOEalt"); } set { Defina("PertoOEalt", value); } }
        public string PertoOEcurva { get { return Valor("PertoOEcurva"); } set { Defina("PertoOEcurva", value); } }
        public string PertoOEdiametro { get { return Valor("PertoOEdiametro"); } set { Defina("PertoOEdiametro", value); } }
        public string PertoODAdicao { get { return Valor("PertoODAdicao"); } set { Defina("PertoODAdicao", value); } }
        public string PertoOEAdicao { get { return Valor("PertoOEAdicao"); } set { Defina("PertoOEAdicao", value); } }
        public string AcuidadeODOculos { get { return Valor("AcuidadeODOculos"); } set { Defina("AcuidadeODOculos", value); } }
        public string AcuidadeOEOculos { get { return Valor("AcuidadeOEOculos"); } set { Defina("AcuidadeOEOculos", value); } }
        public string AcuidadeODSemOculos { get { return Valor("AcuidadeODSemOculos"); } set { Defina("AcuidadeODSemOculos", value); } }
        public string AcuidadeOESemOculos { get { return Valor("AcuidadeOESemOculos"); } set { Defina("AcuidadeOESemOculos", value); } }
        public string AcuidadeODLenteContato { get { return Valor("AcuidadeODLenteContato"); } set { Defina("AcuidadeODLenteContato", value); } }
        public string AcuidadeOELenteContato { get { return Valor("AcuidadeOELenteContato"); } set { Defina("AcuidadeOELenteContato", value); } }

        #endregion

        /// <summary>
        /// A linear scan using each item's Equals that returns the first match or -1. The setters
        /// pass that -1 straight to SelectedIndex as "no selection".
        /// </summary>
        private static int IndiceDe(ComboBox lista, object item)
        {
            for (int i = 0; i < lista.Items.Count; i++)
                if (lista.Items[i].Equals(item)) return i;
            return -1;
        }

        private string Valor(string campo)
        {
            // An unknown name throws KeyNotFoundException, so the property names must match the
            // keys built in Olhos and InitializeComponent exactly.
            return _campos[campo].Text;
        }

        private void Defina(string campo, string valor)
        {
            _campos[campo].Text = valor;
        }

        private void HabiliteOlhos(string distancia, bool habilitar)
        {
            // Toggles 14 boxes, two eyes times seven measures, for the given distance. The
            // addition boxes are not touched.
            foreach (string olho in new[] { "OD", "OE" })
                foreach (string medida in Medidas)
                    _campos[distancia + olho + medida].Enabled = habilitar;
        }

        /// <summary>
        /// Lays out one 560×70 group. Measure column c sits at x = 40 + c·64, so the seven columns
        /// span 40 to 424 and the optional addition column falls at 40 + 7·64 = 488. Eye rows sit
        /// at y 26 (OD) and 46 (OE).
        /// </summary>
        private GroupBox Olhos(string distancia, int y, bool adicao)
        {
            GroupBox grupo = new GroupBox { Text = distancia, Location = new Point(3, y), Size = new Size(560, 70) };
            for (int c = 0; c < Medidas.Length; c++)
                grupo.Controls.Add(new Label { Text = TitulosMedidas[c], Location = new Point(40 + c * 64, 12), AutoSize = true });
            if (adicao)
                grupo.Controls.Add(new Label { Text = "ADIÇÃO", Location = new Point(40 + Medidas.Length * 64, 12), AutoSize = true });
            string[] olhos = { "OD", "OE" };
            for (int l = 0; l < olhos.Length; l++)
            {
                grupo.Controls.Add(new Label { Text = olhos[l], Location = new Point(8, 29 + l * 20), AutoSize = true });
                for (int c = 0; c < Medidas.Length; c++)
                    Campo(grupo, distancia + olhos[l] + Medidas[c], 40 + c * 64, 26 + l * 20);
                if (adicao)
                    Campo(grupo, "Perto" + olhos[l] + "Adicao", 40 + Medidas.Length * 64, 26 + l * 20);
            }
            return grupo;
        }

        private void Campo(Control grupo, string nome, int x, int y)
        {
            // Boxes are 60 wide in 64-pixel columns, leaving a 4-pixel gap, and accept at most 10
            // characters.
            TextBox campo = new TextBox { Name = "txt" + nome, Location = new Point(x, y), Width = 60, MaxLength = 10 };
            // Dictionary.Add throws ArgumentException on a repeated name, so every built key must
            // be unique. Building the same group twice would fail here.
            _campos.Add(nome, campo);
            grupo.Controls.Add(campo);
        }

        /// <summary>
        /// Stacks the header row, then the far group at y 46, the near group at 118 and the acuity
        /// group at 190, each 70 high with a 2-pixel gap. The acuity boxes are keyed
        /// "AcuidadeOD"/"AcuidadeOE" plus Oculos, SemOculos or LenteContato, in columns 100 apart.
        /// The ophthalmic lens button starts checked, and all controls are added between
        /// SuspendLayout and ResumeLayout so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "Data", Location = new Point(3, 4), AutoSize = true });
            this.txtData = new MaskedTextBox("00/00/0000") { Name = "txtData", Location = new Point(3, 20), Width = 80 };
            this.rdbLenteOftalmica = new RadioButton { Name = "rdbLenteOftalmica", Text = "Lente Oftálmica", Location = new Point(92, 20), AutoSize = true, Checked = true };
            this.rdbLenteContato = new RadioButton { Name = "rdbLenteContato", Text = "Lente de Contato", Location = new Point(210, 20), AutoSize = true };
            this.Controls.Add(new Label { Text = "Armação", Location = new Point(330, 4), AutoSize = true });
            this.cbxFonteArmacao = new ComboBox { Name = "cbxFonteArmacao", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(330, 20), Width = 90 };
            this.Controls.Add(new Label { Text = "Lente", Location = new Point(426, 4), AutoSize = true });
            this.cbxTipoLenteOculos = new ComboBox { Name = "cbxTipoLenteOculos", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(426, 20), Width = 137 };
            this.Controls.AddRange(new Control[] { txtData, rdbLenteOftalmica, rdbLenteContato, cbxFonteArmacao, cbxTipoLenteOculos });
            this.grpLonge = Olhos("Longe", 46, false);
            this.grpPerto = Olhos("Perto", 118, true);
            this.grpAcuidade = new GroupBox { Text = "Acuidade Visual", Location = new Point(3, 190), Size = new Size(560, 70) };
            string[] tiposAcuidade = { "Oculos", "SemOculos", "LenteContato" };
            string[] titulosAcuidade = { "Com óculos", "Sem óculos", "Lente de contato" };
            for (int c = 0; c < tiposAcuidade.Length; c++)
            {
                this.grpAcuidade.Controls.Add(new Label { Text = titulosAcuidade[c], Location = new Point(40 + c * 100, 12), AutoSize = true });
                Campo(this.grpAcuidade, "AcuidadeOD" + tiposAcuidade[c], 40 + c * 100, 26);
                Campo(this.grpAcuidade, "AcuidadeOE" + tiposAcuidade[c], 40 + c * 100, 46);
            }
            this.grpAcuidade.Controls.Add(new Label { Text = "OD", Location = new Point(8, 29), AutoSize = true });
            this.grpAcuidade.Controls.Add(new Label { Text = "OE", Location = new Point(8, 49), AutoSize = true });
            this.Controls.AddRange(new Control[] { grpLonge, grpPerto, grpAcuidade });
            this.Name = "CadastroPrescricao";
            this.Size = new Size(568, 264);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

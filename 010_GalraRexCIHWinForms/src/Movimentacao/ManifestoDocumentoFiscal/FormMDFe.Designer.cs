using System.Drawing;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Movimentacao.ManifestoDocumentoFiscal
{
    partial class FormMDFe
    {
        private System.ComponentModel.IContainer components = null;

        private ComboBox cboUFInicio;
        private ComboBox cboUFFim;
        private TextBox txtCodigoVeiculo;
        private TextBox txtNomeVeiculo;
        private TextBox txtPlacaVeiculo;
        private TextBox txtCodigoCondutor;
        private TextBox txtNomeCondutor;
        private TextBox txtCpfCondutor;
        private Button bConsultarCondutor;
        private ListBox lstMunicipioCarregamento;
        private Button bAdicionarMunicipioCArregamento;
        private Button bLimparMunicipioCarregamento;
        private Button bUPMunicipioCarregamento;
        private Button bDownMunicipioCarregamento;
        private ComboBox cboUFPercurso;
        private ListBox lstUFPercurso;
        private Button bInserirPercurso;
        private Button bLimparPercurso;
        private Button bUP;
        private Button bDown;
        private DataGridView gridNotasFiscaisEletronica;
        private Button bAdicionaNFe;
        private TextBox txtPesoTotal;
        private TextBox txtValorTotal;
        private TextBox txtNumeroCIOT;
        private ComboBox cboDocumentoResponsavelCIOT;
        private TextBox txtCPFouCNPJResponsavelCIOT;
        private Button bInserirCIOT;
        private DataGridView gridCIOT;
        private TextBox txtInformacoesComplementares;
        private Button bEmitir;
        private Button bImprimir;
        private Button bCancelar;
        private Button bEncerrar;
        private Button bSair;
        private GroupBox gbComunicaoSEFAZ;

        private static readonly string[] UFs = { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB",
            "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" };

        private Label Rotulo(string texto, int x, int y)
        {
            var rotulo = new Label { Text = texto, Location = new Point(x, y), AutoSize = true };
            Controls.Add(rotulo);
            return rotulo;
        }

        private T Adicione<T>(T controle, string nome, int x, int y, int largura, int altura = 23) where T : Control
        {
            controle.Name = nome;
            controle.Location = new Point(x, y);
            controle.Size = new Size(largura, altura);
            Controls.Add(controle);
            return controle;
        }

        private Button Botao(string nome, string texto, int x, int y, System.EventHandler clique, int largura = 80)
        {
            var botao = Adicione(new Button { Text = texto }, nome, x, y, largura);
            botao.Click += clique;
            return botao;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            Rotulo("UF início", 20, 70);
            cboUFInicio = Adicione(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cboUFInicio", 90, 66, 60);
            cboUFInicio.Items.AddRange(UFs);
            Rotulo("UF fim", 170, 70);
            cboUFFim = Adicione(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cboUFFim", 220, 66, 60);
            cboUFFim.Items.AddRange(UFs);
            cboUFFim.SelectedIndexChanged += cboUFFim_SelectedIndexChanged;
            cboUFFim.SelectionChangeCommitted += cboUFFim_SelectionChangeCommitted;

            Rotulo("Veículo", 20, 104);
            txtCodigoVeiculo = Adicione(new TextBox(), "txtCodigoVeiculo", 90, 100, 60);
            txtCodigoVeiculo.KeyPress += txtCodigoVeiculo_KeyPress;
            txtCodigoVeiculo.Leave += txtCodigoVeiculo_Leave;
            txtCodigoVeiculo.TextChanged += txtCodigoVeiculo_TextChanged;
            txtNomeVeiculo = Adicione(new TextBox { ReadOnly = true }, "txtNomeVeiculo", 155, 100, 250);
            txtNomeVeiculo.TextChanged += txtNomeVeiculo_TextChanged;
            txtPlacaVeiculo = Adicione(new TextBox { ReadOnly = true }, "txtPlacaVeiculo", 410, 100, 90);

            Rotulo("Condutor", 20, 134);
            txtCodigoCondutor = Adicione(new TextBox(), "txtCodigoCondutor", 90, 130, 60);
            txtCodigoCondutor.KeyPress += txtCodigoCondutor_KeyPress;
            txtCodigoCondutor.Leave += txtCodigoCondutor_Leave;
            txtNomeCondutor = Adicione(new TextBox { ReadOnly = true }, "txtNomeCondutor", 155, 130, 250);
            txtCpfCondutor = Adicione(new TextBox { ReadOnly = true }, "txtCpfCondutor", 410, 130, 90);
            bConsultarCondutor = Botao("bConsultarCondutor", "...", 505, 129, bConsultarCondutor_Click, 30);

            Rotulo("Municípios de carregamento", 560, 70);
            lstMunicipioCarregamento = Adicione(new ListBox(), "lstMunicipioCarregamento", 560, 90, 250, 90);
            lstMunicipioCarregamento.KeyDown += lstMunicipioCarregamento_KeyDown;
            bAdicionarMunicipioCArregamento = Botao("bAdicionarMunicipioCArregamento", "Adicionar", 815, 88, bAdicionarMunicipioCArregamento_Click);
            bLimparMunicipioCarregamento = Botao("bLimparMunicipioCarregamento", "Limpar", 815, 114, bLimparMunicipioCarregamento_Click);
            bUPMunicipioCarregamento = Botao("bUPMunicipioCarregamento", "Subir", 815, 140, bUPMunicipioCarregamento_Click, 38);
            bDownMunicipioCarregamento = Botao("bDownMunicipioCarregamento", "Descer", 857, 140, bDownMunicipioCarregamento_Click, 38);

            Rotulo("Percurso", 20, 172);
            cboUFPercurso = Adicione(new ComboBox(), "cboUFPercurso", 90, 168, 60);
            cboUFPercurso.Items.AddRange(UFs);
            cboUFPercurso.Text = "AC";
            bInserirPercurso = Botao("bInserirPercurso", "Inserir", 155, 167, bInserirPercurso_Click);
            lstUFPercurso = Adicione(new ListBox(), "lstUFPercurso", 240, 168, 80, 70);
            lstUFPercurso.KeyDown += lstUFPercurso_KeyDown;
            bUP = Botao("bUP", "Subir", 325, 167, bUP_Click, 60);
            bDown = Botao("bDown", "Descer", 325, 193, bDown_Click, 60);
            bLimparPercurso = Botao("bLimparPercurso", "Limpar", 325, 219, bLimparPercurso_Click, 60);

            Rotulo("Notas fiscais eletrônicas", 20, 250);
            bAdicionaNFe = Botao("bAdicionaNFe", "Adicionar NF-e", 180, 245, bAdicionaNFe_Click, 110);
            gridNotasFiscaisEletronica = Adicione(new DataGridView { AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect },
                "gridNotasFiscaisEletronica", 20, 275, 890, 180);
            foreach (string coluna in new[] { "Código", "Número", "Emissão", "Destinatário", "Cód. cidade", "Cidade descarga", "UF", "Peso", "Valor", "Chave de acesso", "Município IBGE", "Tipo" })
                gridNotasFiscaisEletronica.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = coluna, Name = "col" + gridNotasFiscaisEletronica.Columns.Count });
            gridNotasFiscaisEletronica.Columns[0].Visible = false;
            gridNotasFiscaisEletronica.Columns[4].Visible = false;
            gridNotasFiscaisEletronica.Columns[10].Visible = false;
            gridNotasFiscaisEletronica.Columns[11].Visible = false;
            gridNotasFiscaisEletronica.RowsRemoved += gridNotasFiscaisEletronica_RowsRemoved;
            gridNotasFiscaisEletronica.UserDeletedRow += gridNotasFiscaisEletronica_UserDeletedRow;
            gridNotasFiscaisEletronica.CellDoubleClick += gridNotasFiscaisEletronica_CellDoubleClick;
            Rotulo("Peso total", 560, 464);
            txtPesoTotal = Adicione(new TextBox { Text = "0" }, "txtPesoTotal", 630, 460, 100);
            txtPesoTotal.Leave += txtPesoTotal_Leave;
            Rotulo("Valor total", 740, 464);
            txtValorTotal = Adicione(new TextBox { Text = "0" }, "txtValorTotal", 810, 460, 100);
            txtValorTotal.Leave += txtValorTotal_Leave;

            Rotulo("CIOT", 20, 500);
            txtNumeroCIOT = Adicione(new TextBox(), "txtNumeroCIOT", 90, 496, 120);
            txtNumeroCIOT.KeyPress += txtNumeroCIOT_KeyPress;
            cboDocumentoResponsavelCIOT = Adicione(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cboDocumentoResponsavelCIOT", 215, 496, 60);
            cboDocumentoResponsavelCIOT.Items.AddRange(new object[] { "CPF", "CNPJ" });
            cboDocumentoResponsavelCIOT.SelectedIndex = 0;
            cboDocumentoResponsavelCIOT.KeyPress += cboDocumentoResponsavelCIOT_KeyPress;
            txtCPFouCNPJResponsavelCIOT = Adicione(new TextBox(), "txtCPFouCNPJResponsavelCIOT", 280, 496, 140);
            txtCPFouCNPJResponsavelCIOT.KeyPress += txtCPFouCNPJResponsavelCIOT_KeyPress;
            bInserirCIOT = Botao("bInserirCIOT", "Inserir", 425, 495, bInserirCIOT_Click);
            gridCIOT = Adicione(new DataGridView { AllowUserToAddRows = false }, "gridCIOT", 20, 525, 480, 90);
            foreach (string coluna in new[] { "Código", "CIOT", "Documento", "CPF/CNPJ" })
                gridCIOT.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = coluna, Name = "colCIOT" + gridCIOT.Columns.Count });
            gridCIOT.Columns[0].Visible = false;

            Rotulo("Informações complementares", 520, 500);
            txtInformacoesComplementares = Adicione(new TextBox { Multiline = true }, "txtInformacoesComplementares", 520, 525, 390, 90);

            bEmitir = Botao("bEmitir", "Emitir", 20, 630, bEmitirMDFe_Click, 100);
            bImprimir = Botao("bImprimir", "Imprimir", 125, 630, bImprimir_Click, 100);
            bCancelar = Botao("bCancelar", "Cancelar", 230, 630, bCancelar_Click, 100);
            bEncerrar = Botao("bEncerrar", "Encerrar", 335, 630, bEncerrar_Click, 100);
            bSair = Botao("bSair", "Sair", 810, 630, bSair_Click_1, 100);

            gbComunicaoSEFAZ = Adicione(new GroupBox { Text = "SEFAZ", Visible = false }, "gbComunicaoSEFAZ", 330, 300, 280, 70);
            gbComunicaoSEFAZ.Controls.Add(new Label { Text = "Comunicando com a SEFAZ, aguarde...", Location = new Point(15, 30), AutoSize = true });
            gbComunicaoSEFAZ.BringToFront();

            this.ClientSize = new Size(930, 670);
            this.Name = "FormMDFe";
            this.Text = "MDF-e - Manifesto Eletrônico de Documentos Fiscais";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

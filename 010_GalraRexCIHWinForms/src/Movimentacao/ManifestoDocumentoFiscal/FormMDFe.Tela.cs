/*
 * Moves a manifest between the screen and an MDFe object. The constructor looks up the logged-in
 * company's city so LimparCampos can default the start UF. PreencherDominioProblema builds a new
 * MDFe from the fields, copying identity, numbering and audit from _mdfe and looking up loading
 * cities, vehicle and driver by code. PreencherTela clears the screen, loads a manifest into it
 * and lets ManipulaTelaPorStatus enable the actions its status allows. _mdfe is set by
 * LimparCampos or PreencherTela before any read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.Controle.Controladores.Cadastros;
using GalraRex.Controle.Controladores.Movimentacao;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.CIH_WinForms.Movimentacao.ManifestoDocumentoFiscal
{
    /// <summary>
    /// The manifest shown on the screen: read from the fields into an MDFe and back, and the
    /// actions each status allows.
    /// </summary>
    public partial class FormMDFe
    {
        private readonly ControladorMDFe Controlador = new ControladorMDFe();
        /// <summary>
        /// Last manifest loaded, or a blank one after LimparCampos; source of the fields the screen
        /// does not show.
        /// </summary>
        private MDFe _mdfe;
        private Cidade _cidadeEmpresa;

        public FormMDFe()
        {
            InitializeComponent();
            ICidade cidade = EmpresaLogada().Cidade;
            // Falls back to an empty Cidade when the company has no city or the lookup finds none,
            // so LimparCampos can still read Uf.
            _cidadeEmpresa = (cidade == null ? null : new ControladorCidade().Obter(cidade.Codigo) as Cidade) ?? new Cidade();
            // Must follow the assignment of _cidadeEmpresa, whose Uf it reads.
            LimparCampos();
        }

        private static IEmpresa EmpresaLogada()
        {
            return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada);
        }

        private static long Numero(object valor)
        {
            // Null or empty gives 0; other text goes to Convert.ToInt64, so non-numeric text
            // throws instead of giving 0.
            return valor == null || valor.ToString() == "" ? 0 : Convert.ToInt64(valor);
        }

        private MDFe PreencherDominioProblema()
        {
            MDFe mdfe = new MDFe();
            mdfe.CodigoMovimentacao = _mdfe.CodigoMovimentacao;
            mdfe.Numero = _mdfe.Numero;
            mdfe.Modelo = _mdfe.Modelo;
            mdfe.Serie = _mdfe.Serie;
            mdfe.Auditoria = _mdfe.Auditoria;
            mdfe.Empresa = EmpresaLogada();
            // A saved manifest (code above 0) keeps its emission date; a new one takes the current
            // time, and the trip start always equals it.
            mdfe.DataEmissao = _mdfe.CodigoMovimentacao > 0 ? _mdfe.DataEmissao : DateTime.Now;
            mdfe.DataInicioViagem = mdfe.DataEmissao;
            mdfe.UFInicialCarregamento = cboUFInicio.Text;
            mdfe.UFFinalDescarregamento = cboUFFim.Text;
            // A total that fails EhNumerico is sent as 0 rather than stopping the read.
            mdfe.PesoTotal = EhNumerico(txtPesoTotal.Text) ? double.Parse(txtPesoTotal.Text) : 0;
            mdfe.ValorTotal = EhNumerico(txtValorTotal.Text) ? double.Parse(txtValorTotal.Text) : 0;
            mdfe.CodigoUnidadeMedida = "01";
            mdfe.InformacoesComplementares = txtInformacoesComplementares.Text;

            foreach (string item in lstMunicipioCarregamento.Items)
            {
                // The text before the first '|' is the city code, e.g. "15 | ..." gives 15; a code
                // with no Cidade is dropped silently.
                Cidade cidade = new ControladorCidade().Obter(Numero(item.Split('|')[0].Trim())) as Cidade;
                if (cidade != null) mdfe.MunicipioCarregamento.Add(new MunicipioCarregamentoMDFe { Cidade = cidade });
            }

            long codigoVeiculo = Numero(txtCodigoVeiculo.Text);
            if (codigoVeiculo > 0)
                mdfe.ModalRodoviario.Veiculo = new ControladorVeiculo().Obter(codigoVeiculo) as Veiculo ?? new Veiculo();
            long codigoMotorista = Numero(txtCodigoCondutor.Text);
            // At most one driver, from the code field; an unknown code adds none.
            Motorista motorista = codigoMotorista > 0 ? new ControladorMotorista().Obter(codigoMotorista) as Motorista : null;
            if (motorista != null) mdfe.ModalRodoviario.Motorista.Add(motorista);

            foreach (DataGridViewRow linha in gridCIOT.Rows)
            {
                // Columns by index: 0 code, 1 CIOT, 2 document type, 3 number; the mask is
                // stripped and column 2 decides whether the number goes to CPF or CNPJ.
                string documento = RemoverCaractersMascara(linha.Cells[3].Value.ToString());
                bool cpf = (string)linha.Cells[2].Value == "CPF";
                mdfe.ModalRodoviario.CIOT.Add(new CIOTMDFe { Codigo = Numero(linha.Cells[0].Value), CIOT = Numero(linha.Cells[1].Value), CPF = cpf ? documento : null, CNPJ = cpf ? null : documento });
            }

            foreach (DataGridViewRow linha in gridNotasFiscaisEletronica.Rows)
            {
                // The hidden columns 0, 4, 10 and 11 carry the NF-e id, city code, municipality
                // code and type; the Cidade is built from the row, not looked up.
                mdfe.MunicipioDescarga.Add(new MunicipioDescargaMDFe
                {
                    IDNFe = Numero(linha.Cells[0].Value),
                    ChaveAcesso = (string)linha.Cells[9].Value,
                    TipoMovimento = (int)Numero(linha.Cells[11].Value),
                    Cidade = new Cidade { Codigo = Numero(linha.Cells[4].Value), Nome = (string)linha.Cells[5].Value, Uf = (string)linha.Cells[6].Value, CodigoMunicipio = Numero(linha.Cells[10].Value) }
                });
            }

            // Ordem is the 1-based list position, so moving items in the list reorders the route.
            for (int i = 0; i < lstUFPercurso.Items.Count; i++)
                mdfe.Percurso.Add(new PercursoMDFe { Ordem = i + 1, Estado = lstUFPercurso.Items[i].ToString() });
            return mdfe;
        }

        private void PreencherTela(MDFe mdfe)
        {
            if (mdfe == null) return;
            // LimparCampos replaces _mdfe with a blank one, so the assignment must come after it.
            LimparCampos();
            _mdfe = mdfe;
            Veiculo veiculo = mdfe.ModalRodoviario.Veiculo;
            txtCodigoVeiculo.Text = veiculo.Codigo.ToString();
            txtNomeVeiculo.Text = veiculo.Descricao;
            txtPlacaVeiculo.Text = veiculo.Placa;
            Motorista motorista = mdfe.ModalRodoviario.Motorista.FirstOrDefault();
            if (motorista != null)
            {
                txtCodigoCondutor.Text = motorista.Codigo.ToString();
                txtNomeCondutor.Text = motorista.Nome;
                txtCpfCondutor.Text = motorista.CPF;
            }
            cboUFInicio.Text = mdfe.UFInicialCarregamento;
            cboUFFim.Text = mdfe.UFFinalDescarregamento;
            foreach (MunicipioCarregamentoMDFe municipio in mdfe.MunicipioCarregamento)
                AdicionarMunicipioCarregamento(municipio.Cidade.Codigo, municipio.Cidade.Nome, municipio.Cidade.Uf);
            // Sorted by Ordem, matching the numbering PreencherDominioProblema writes.
            foreach (PercursoMDFe percurso in mdfe.Percurso.OrderBy(p => p.Ordem))
                lstUFPercurso.Items.Add(percurso.Estado);
            foreach (MunicipioDescargaMDFe descarga in mdfe.MunicipioDescarga)
                PreencherDadosNFe(descarga.IDNFe, descarga.ChaveAcesso, descarga.TipoMovimento, true, descarga);
            // Whichever of CPF or CNPJ is set is shown; code 0 is passed, not the stored code.
            foreach (CIOTMDFe ciot in mdfe.ModalRodoviario.CIOT)
                PreencherDadosCIOT(0, ciot.CIOT, ciot.CPF ?? ciot.CNPJ);
            txtInformacoesComplementares.Text = mdfe.InformacoesComplementares;
            // Runs last so the controls just filled are locked per status.
            ManipulaTelaPorStatus(mdfe.Auditoria.Status);
        }

        /// <summary>
        /// A pending manifest is emitted, a rejected one sent again, any other is consulted; only
        /// those two are edited. Pending or rejected ones are deleted by Cancelar, an authorized one
        /// cancelled with the authority; only an authorized one is closed.
        /// </summary>
        private void ManipulaTelaPorStatus(EStatusMDFe status)
        {
            // E.g. AutorizadoNaoEncerrado: the button reads "Consultar", editing is off, and
            // Cancelar, Encerrar and Imprimir are on.
            bool editavel = status == EStatusMDFe.Pendente || status == EStatusMDFe.ArquivoRejeitado;
            bEmitir.Text = status == EStatusMDFe.Pendente ? "Emitir" : status == EStatusMDFe.ArquivoRejeitado ? "Reenviar" : "Consultar";
            // Excluido is the only status that disables this button.
            bEmitir.Enabled = status != EStatusMDFe.Excluido;
            foreach (Control controle in new Control[] { cboUFInicio, cboUFFim, txtCodigoVeiculo, txtCodigoCondutor, bConsultarCondutor, bAdicionaNFe,
                bAdicionarMunicipioCArregamento, bLimparMunicipioCarregamento, bInserirPercurso, bLimparPercurso, bInserirCIOT, gridNotasFiscaisEletronica, gridCIOT })
                controle.Enabled = editavel;
            bCancelar.Enabled = editavel || status == EStatusMDFe.AutorizadoNaoEncerrado;
            bEncerrar.Enabled = status == EStatusMDFe.AutorizadoNaoEncerrado;
            bImprimir.Enabled = status == EStatusMDFe.AutorizadoNaoEncerrado || status == EStatusMDFe.AutorizadoEncerrado || status == EStatusMDFe.Cancelado;
        }

        private void LimparCampos()
        {
            _mdfe = new MDFe();
            LimparCamposVeiculo();
            LimparCamposCodutor();
            cboUFInicio.Text = _cidadeEmpresa.Uf;
            // Clears the end UF, while the start UF defaults to the company's.
            cboUFFim.SelectedIndex = -1;
            gridNotasFiscaisEletronica.Rows.Clear();
            gridCIOT.Rows.Clear();
            lstMunicipioCarregamento.Items.Clear();
            lstUFPercurso.Items.Clear();
            txtPesoTotal.Text = "0";
            txtValorTotal.Text = "0";
            txtInformacoesComplementares.Text = "";
            // The default status of a fresh MDFe sets which buttons start enabled.
            ManipulaTelaPorStatus(_mdfe.Auditoria.Status);
        }

        /// <summary>"0" is the empty vehicle: leaving the field opens the vehicle search.</summary>
        private void LimparCamposVeiculo()
        {
            txtCodigoVeiculo.Text = "0";
            txtNomeVeiculo.Text = "";
            txtPlacaVeiculo.Text = "";
        }

        private void LimparCamposCodutor()
        {
            txtCodigoCondutor.Text = "0";
            txtNomeCondutor.Text = "";
            txtCpfCondutor.Text = "";
        }
    }
}

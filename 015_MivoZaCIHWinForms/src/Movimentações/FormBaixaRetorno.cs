/*
 * Loads a bank return file for a chosen boleto configuration and lists each record in a grid, so
 * the user can settle (baixa) or discount the checked titles or print a report grouped by
 * occurrence code. The configuration code and file path come from the text boxes, filled by hand,
 * by a lookup dialog or by a file dialog. AbrirArquivo validates these, reads the file through the
 * controller and calls PreencherGrade. PreencherGrade stores each record object in grid cell 0 and
 * a selection checkbox in cell 1. The totals, baixa and discount steps read only those two cells.
 * The report uses ListaRetorno, dadosBancarios and nomeArquivo, which the file-opening steps fill,
 * so a file must be read first.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Financeiro;
using MivoZa.CIH_WinForms.Consultas;
using MivoZa.Controle.Movimentações;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.DominioProblema.Relatorios;
using GalraRex.DominioProblema.Papel;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BoletoConector.Utilitarios;
using System.IO;

namespace MivoZa.CIH_WinForms.Movimentações
{
    public partial class FormBaixaRetorno : MetroFramework.Forms.MetroForm
    {
        private ControladorBaixaRetorno Controlador;
        /// <summary>
        /// Records from the last file read, kept apart from the grid; PreencherGrade replaces it,
        /// and it stays null until the first read. Clearing the grid after a baixa or discount
        /// leaves it untouched, so the report still covers that file.
        /// </summary>
        private List<RetornoCobranca> ListaRetorno;
        /// <summary>
        /// Holds the picked file's name without its folder, for the report header. Only
        /// BuscarDiretorio sets it, so a path typed by hand or filled from a configuration leaves
        /// it empty or null.
        /// </summary>
        private String nomeArquivo;
        /// <summary>
        /// Bank, agency and account text of the configuration used in the last AbrirArquivo; it is
        /// reset to empty at the start of each attempt.
        /// </summary>
        private String dadosBancarios;

        public FormBaixaRetorno()
        {
            InitializeComponent();
            Controlador = new ControladorBaixaRetorno();
        }

        /// <summary>
        /// Enter moves focus forward and Shift+Enter backward, while Escape does the reverse. F1 to
        /// F5 run open file, baixa, discount, report and close.
        /// </summary>
        private void FormBaixaRetorno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.SelectNextControl(this.ActiveControl, e.Shift, true, true, true);
            }

            switch (e.KeyCode)
            {
                case Keys.F1:
                    this.bAbrirArquivo_Click(sender, e);
                    break;
                case Keys.F2:
                    this.bBaixarTitulos_Click(sender, e);
                    break;
                case Keys.F3:
                    this.bDescontarTitulos_Click(sender, e);
                    break;
                case Keys.F4:
                    this.bVisualizar_Click(sender, e);
                    break;
                case Keys.F5:
                    this.bSair_Click(sender, e);
                    break;
            }
        }

        private void bBuscarDiretorio_Click(object sender, EventArgs e)
        {
            BuscarDiretorio();
        }
        private void txtCodigoConfiguracao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                BuscarConfiguracao();
        }
        private void gridBoletos_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            TrocarCliente();
        }
        private void bAbrirArquivo_Click(object sender, EventArgs e)
        {
            AbrirArquivo();
        }
        private void bBaixarTitulos_Click(object sender, EventArgs e)
        {
            BaixarTitulos();
        }
        private void bDescontarTitulos_Click(object sender, EventArgs e)
        {
            DescontarTitulos();
        }
        private void bSair_Click(object sender, EventArgs e)
        {
            // Disposing the form closes the window and frees its controls.
            this.Dispose();
        }

        private void BuscarDiretorio()
        {
            // Cleared first, so cancelling the dialog leaves no name while the text box keeps the
            // previous path.
            nomeArquivo = "";
            OpenFileDialog ofdDialog = new OpenFileDialog();
            // The box may hold the configuration's return folder or a full path from an earlier
            // pick; either serves as the dialog's starting point.
            ofdDialog.InitialDirectory = txtDiretorioArquivo.Text;
            if (ofdDialog.ShowDialog() == DialogResult.OK)
            {
                txtDiretorioArquivo.Text = ofdDialog.FileName;
                nomeArquivo = ofdDialog.SafeFileName;
            }
        }
        private void BuscarConfiguracao()
        {
            txtDescricaoConfiguracao.Text = "";
            // An empty code opens the configuration lookup; a typed code is loaded directly.
            if (txtCodigoConfiguracao.Text == "")
            {
                FormConsultaCadastrosCobranca form = new FormConsultaCadastrosCobranca(ETipoCadastro.ConfiguracaoBoleto);
                form.ShowDialog(this);
                // A code of 0 means the lookup was closed without choosing a record.
                if (form.CodigoSelecionado != 0)
                {
                    PreencherConfiguracao(form.CodigoSelecionado);
                }
                else
                {
                    txtCodigoConfiguracao.Focus();
                }

                form.Dispose();
            }
            else
            {
                // On a non-numeric code or one with no configuration, both boxes are cleared and
                // focus returns so the user can retype.
                if (UtilitarioNumerico.IsNumeric(txtCodigoConfiguracao.Text))
                {
                    Retorno ret = PreencherConfiguracao(long.Parse(txtCodigoConfiguracao.Text));
                    if (!ret.Status)
                    {
                        UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                        txtCodigoConfiguracao.Text = "";
                        txtDescricaoConfiguracao.Text = "";
                        txtCodigoConfiguracao.Focus();
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "O Código da configuração deve ser numérico!");
                    txtCodigoConfiguracao.Text = "";
                    txtDescricaoConfiguracao.Text = "";
                    txtCodigoConfiguracao.Focus();
                }
            }
        }
        private void TrocarCliente()
        {
            DataGridViewRow row = gridBoletos.Rows[gridBoletos.CurrentRow.Index];
            // Only a double-click on column 8, the payer column, lets the user reassign the
            // client.
            if (gridBoletos.CurrentCell.ColumnIndex == 8)
            {
                RetornoCobranca retorno = (RetornoCobranca)row.Cells[0].Value;
                FormConsultaCadastroGeral form = new FormConsultaCadastroGeral(ETipoCadastro.Cliente, false);
                form.ShowDialog(this);
                if (form.CodigoSelecionado > 0)
                {
                    // The record object in cell 0 is changed in place: the payer and the title's
                    // client code and name take the new client, so a later baixa or discount sends
                    // this client. Cell 8 is rewritten to match.
                    Cliente cliente = Controlador.ObterCliente(form.CodigoSelecionado);
                    retorno.Boleto.Pagador = cliente;
                    retorno.Boleto.Titulo.Cliente.Codigo = cliente.Codigo;
                    retorno.Boleto.Titulo.Cliente.Nome = cliente.RazaoSocial;
                    row.Cells[8].Value = cliente.Codigo + " - " + cliente.RazaoSocial;
                    row.Cells[0].Value = retorno;
                }
            }
        }

        /// <summary>
        /// Fills code, description and return folder from the stored configuration; the false
        /// result lets BuscarConfiguracao warn and clear the fields.
        /// </summary>
        private Retorno PreencherConfiguracao(long codigo)
        {
            ConfiguracaoBoleto obj = Controlador.ObterConfiguracaoBoleto(codigo);

            if (obj != null)
            {
                txtCodigoConfiguracao.Text = obj.Codigo.ToString();
                txtDescricaoConfiguracao.Text = obj.Descricao;
                txtDiretorioArquivo.Text = obj.DiretorioArquivoRetorno;
                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }
        private Retorno PreencherGrade(List<RetornoCobranca> retornos)
        {
            // Grid, running totals and ListaRetorno are reset before the checks, so a null or
            // empty list leaves all of them empty and the report refuses to run.
            gridBoletos.Rows.Clear();
            txtQtdTotal.Text = "0";
            txtValorTotal.Text = "0,00";
            ListaRetorno = new List<RetornoCobranca>();
            if (retornos == null)
                return new Retorno(false, "Nenhum registro encontrado!");
            else
                if (retornos.Count > 0)
                {
                    foreach (RetornoCobranca retorno in retornos)
                    {
                        int rowIndex = gridBoletos.Rows.Add();
                        // The occurrence type depends on both the bank code and the raw occurrence
                        // code, because the same number can mean different things for different
                        // banks.
                        EOcorrencia ocorrencia = UtilitarioOcorrencia.ObterTipoOcorrencia(retorno.Boleto.CodigoBanco, retorno.CodigoOcorrencia);
                        ListaRetorno.Add(retorno);
                        gridBoletos.Rows[rowIndex].Cells[0].Value = retorno;
                        // Only liquidation occurrences on titles not yet settled are pre-checked
                        // and counted. For example, two such records of 100.00 and 50.50 leave
                        // quantity 2 and value 150.50. All other rows are unchecked and their
                        // checkbox is locked.
                        if (ocorrencia == EOcorrencia.Liquidação || ocorrencia == EOcorrencia.LiquidaçaoAposBaixaEnvioCartorio || ocorrencia == EOcorrencia.LiquidaçaoEmCartorio)
                        {
                            if(retorno.Boleto.Titulo.Status != EStatusTituloFinanceiro.Baixado)
                            {
                                gridBoletos.Rows[rowIndex].Cells[1].Value = true;
                                txtQtdTotal.Text = (long.Parse(txtQtdTotal.Text) + 1).ToString();
                                // The running value is parsed back from the box's own formatted
                                // text and formatted again after each addition.
                                txtValorTotal.Text = String.Format("{0:0,0.00}", double.Parse(txtValorTotal.Text) + retorno.Boleto.ValorDocumento);
                            }
                            else
                            {
                                gridBoletos.Rows[rowIndex].Cells[1].Value = false;
                                gridBoletos.Rows[rowIndex].Cells[1].ReadOnly = true;
                            }
                        }
                        else
                        {
                            gridBoletos.Rows[rowIndex].Cells[1].Value = false;
                            gridBoletos.Rows[rowIndex].Cells[1].ReadOnly = true;
                        }

                        // A default date, an empty document number and an empty payer name
                        // together mark a record the file could not be read into. Such a row is
                        // labelled illegible and its checkbox is locked off.
                        if (retorno.Boleto.DataVencimento.ToShortDateString() == "01/01/0001" && retorno.Boleto.NumeroDocumento.Trim() == "" && retorno.Boleto.Pagador.Nome.Trim() == "")
                        {
                            gridBoletos.Rows[rowIndex].Cells[2].Value = "Ilegível";
                            gridBoletos.Rows[rowIndex].Cells[1].Value = false;
                            gridBoletos.Rows[rowIndex].Cells[1].ReadOnly = true;
                        }
                        else
                        {
                            // Any status other than not found, settled or pending is shown as
                            // discounted.
                            if (retorno.Boleto.Titulo.Status == EStatusTituloFinanceiro.NaoEncontrado)
                            {
                                gridBoletos.Rows[rowIndex].Cells[2].Value = "Não encontrado";
                            }
                            else if (retorno.Boleto.Titulo.Status == EStatusTituloFinanceiro.Baixado)
                            {
                                gridBoletos.Rows[rowIndex].Cells[2].Value = "Baixado";
                            }
                            else if (retorno.Boleto.Titulo.Status == EStatusTituloFinanceiro.Pendente)
                            {
                                gridBoletos.Rows[rowIndex].Cells[2].Value = "Pendente";
                            }
                            else
                            {
                                gridBoletos.Rows[rowIndex].Cells[2].Value = "Descontado";
                            }
                        }
                        gridBoletos.Rows[rowIndex].Cells[3].Value = retorno.CodigoOcorrencia;
                        gridBoletos.Rows[rowIndex].Cells[4].Value = retorno.DescricaoOcorrencia;
                        gridBoletos.Rows[rowIndex].Cells[5].Value = retorno.DataOcorrencia.ToShortDateString();
                        gridBoletos.Rows[rowIndex].Cells[6].Value = retorno.Boleto.NumeroDocumento;
                        gridBoletos.Rows[rowIndex].Cells[7].Value = retorno.Boleto.NossoNumero;
                        gridBoletos.Rows[rowIndex].Cells[8].Value = retorno.Boleto.Pagador.Codigo + " - " + retorno.Boleto.Pagador.RazaoSocial;
                        gridBoletos.Rows[rowIndex].Cells[9].Value = retorno.Boleto.DataVencimento.ToShortDateString();
                        // Cell 10 shows ValorDocumento, the same value summed into the running
                        // total.
                        gridBoletos.Rows[rowIndex].Cells[10].Value = string.Format("{0:0,0.00}", retorno.Boleto.ValorDocumento);
                    }

                    // Stops the grid from showing a blank new row. The loops that read the
                    // checkboxes unbox cell 1 of every row, and that row would not hold a bool.
                    gridBoletos.AllowUserToAddRows = false;
                    return new Retorno(true);
                }
                else
                    return new Retorno(false, "Nenhum registro encontrado!");
        }
        private void AbrirArquivo()
        {
            dadosBancarios = "";
            Retorno ret = new Retorno(true);
            // Each check overwrites ret, so when several fail, the message of the last failing
            // check is shown. For example, an empty code together with a missing file reports the
            // missing file.
            if (txtCodigoConfiguracao.Text == "")
                ret = new Retorno(false, "O Código da configuração deve ser informado!");
            if (!UtilitarioNumerico.IsNumeric(txtCodigoConfiguracao.Text))
                ret = new Retorno(false, "O Código da configuração deve ser numérico!");
            if (txtDiretorioArquivo.Text == "")
                ret = new Retorno(false, "Nenhum arquivo foi especificado");
            if(!System.IO.File.Exists(txtDiretorioArquivo.Text))
                ret = new Retorno(false, "Arquivo especificado não foi encontrado!");
            if (!ret.Status)
            {
                UtilitarioMensagens.MostrarMensagemErro(this, ret.Mensagem);
                return;
            }

            ConfiguracaoBoleto configuracao = Controlador.ObterConfiguracaoBoleto(long.Parse(txtCodigoConfiguracao.Text));
            if (configuracao == null)
                ret = new Retorno(false, "Configuração não encontrada!");
            if (!ret.Status)
            {
                UtilitarioMensagens.MostrarMensagemErro(this, ret.Mensagem);
                return;
            }
            // An empty result means the file's CNAB layout was not recognised; otherwise it is
            // compared with the layout stored in the configuration.
            String cnabArquivo = UtilitarioRetorno.VerificaCNABArquivo(txtDiretorioArquivo.Text);
            // For example, agency 1234 with check digit 5 and account 6789 with check digit 0 give
            // "<bank name> - AG:1234-5 CC:6789-0".
            dadosBancarios = configuracao.Beneficiario.ContaCorrente.Banco.Nome + " - AG:" +
                configuracao.Beneficiario.ContaCorrente.NumeroAgencia + "-" +
                configuracao.Beneficiario.ContaCorrente.DvAgencia + " CC:" +
                configuracao.Beneficiario.ContaCorrente.NumeroContaCorrente + "-" +
                configuracao.Beneficiario.ContaCorrente.DvContaCorrente;
            if (cnabArquivo == "")
            {
                UtilitarioMensagens.MostrarMensagemErro(this, "Arquivo ilegível");
            }
            else
            {
                if (cnabArquivo != configuracao.LeiauteRetorno)
                {
                    // The user may go on with a mismatched layout. Declining clears the grid, but
                    // ListaRetorno still holds the previous file's records.
                    if(!UtilitarioMensagens.MostrarQuestionamento(this, "Layout incorreto", "Foi detectado que o layout do arquivo não é o mesmo que o layout da configuração, deseja continuar?"))
                    {
                        gridBoletos.Rows.Clear();
                        return;
                    }
                }

                if (ret.Status)
                {
                    // The controller parses the file with the configuration, and the grid is
                    // filled only when that read succeeds.
                    RetornoConsulta<RetornoCobranca> retorno = Controlador.ObterRetorno(configuracao, txtDiretorioArquivo.Text);
                    if (retorno.Retorno.Status)
                    {
                        ret = PreencherGrade(retorno.Registros);
                        if (ret.Status)
                            UtilitarioMensagens.MostrarMensagemInformativa(this, "Arquivo lido com sucesso!");
                        else
                            UtilitarioMensagens.MostrarMensagemErro(this, ret.Mensagem);
                    }
                    else
                    {
                        UtilitarioMensagens.MostrarMensagemErro(this, retorno.Retorno.Mensagem);
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemErro(this, ret.Mensagem);
                }
            }
        }
        
        /// <summary>
        /// Checks only that the grid has rows and that the configuration exists. Whether any row is
        /// checked is checked later, in EfetuarBaixarTitulos and EfetuarDescontarTitulos.
        /// </summary>
        private Retorno VerificarCampos()
        {
            if (gridBoletos.Rows.Count == 0)
                return new Retorno(false, "Nenhum boleto listado");
            else
                if (txtCodigoConfiguracao.Text == "")
                    return new Retorno(false, "O Código da configuração deve ser informado!");
                else
                {
                if (!UtilitarioNumerico.IsNumeric(txtCodigoConfiguracao.Text))
                    return new Retorno(false, "O Código da configuração deve ser numérico!");
                ConfiguracaoBoleto configuracao = Controlador.ObterConfiguracaoBoleto(long.Parse(txtCodigoConfiguracao.Text));
                if (configuracao == null)
                    return new Retorno(false, "Configuração não encontrada!");
                return new Retorno(true);
            }
        }

        /// <summary>
        /// Sums juros/multa, discounts, fees and ValorTitulo over the checked rows only. This total
        /// can differ from the on-screen value, which adds ValorDocumento.
        /// </summary>
        private TotaisBaixaDesconto ObterTotais()
        {
            TotaisBaixaDesconto totais = new TotaisBaixaDesconto();
            for (int i = 0; i < gridBoletos.Rows.Count; i++)
            {
                if ((bool)gridBoletos.Rows[i].Cells[1].Value == true)
                {
                    RetornoCobranca retorno = (RetornoCobranca)gridBoletos.Rows[i].Cells[0].Value;
                    totais.QuantidadeBoletos = totais.QuantidadeBoletos + 1;
                    totais.TotalJurosMulta = totais.TotalJurosMulta + retorno.ValorJurosMulta;
                    totais.TotalDescontos = totais.TotalDescontos + retorno.ValorDescontos;
                    totais.TotalTaxas = totais.TotalTaxas + retorno.ValorTaxas;
                    totais.TotalGeral = totais.TotalGeral + retorno.ValorTitulo;
                }
            }
            return totais;
        }
        private void BaixarTitulos()
        {
            Retorno ret = VerificarCampos();
            if (ret.Status)
            {
                // The closing dialog receives the totals of the checked rows. A null BaixaDesconto
                // afterwards means the user left without confirming, and nothing is settled.
                FormFechamentoBaixaDesconto form = new FormFechamentoBaixaDesconto("Baixa", ObterTotais());
                form.ShowDialog();
                if(form.BaixaDesconto != null)
                {
                    ret = EfetuarBaixarTitulos(form.BaixaDesconto);
                    if (ret.Status)
                    {
                        // Only the grid is cleared after success; ListaRetorno, and with it the
                        // report, keeps the file's records.
                        gridBoletos.Rows.Clear();
                        UtilitarioMensagens.MostrarMensagemInformativa(this, "Título(s) baixado(s) com sucesso!");
                    }
                    else
                    {
                        UtilitarioMensagens.MostrarMensagemErro(this, ret.Mensagem);
                    }
                }
                form.Dispose();
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, ret.Mensagem);
            }
        }
        private void DescontarTitulos()
        {
            Retorno ret = VerificarCampos();
            if (ret.Status)
            {
                // The same closing dialog is used in discount mode. A null result again means the
                // user cancelled.
                FormFechamentoBaixaDesconto form = new FormFechamentoBaixaDesconto("Desconto", ObterTotais());
                form.ShowDialog();
                if(form.BaixaDesconto != null)
                {
                    ret = EfetuarDescontarTitulos(form.BaixaDesconto);
                    if (ret.Status)
                    {
                        gridBoletos.Rows.Clear();
                        UtilitarioMensagens.MostrarMensagemInformativa(this, "Título(s) descontado(s) com sucesso!");
                    }
                    else
                    {
                        UtilitarioMensagens.MostrarMensagemErro(this, ret.Mensagem);
                    }
                }
                form.Dispose();
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, ret.Mensagem);
            }
        }
        private Retorno EfetuarBaixarTitulos(BaixaDescontoTitulos baixaDesconto)
        {
            List<RetornoCobranca> retornos = new List<RetornoCobranca>();
            // Collects the record objects of every checked row, in grid order, and sends them in a
            // single controller call.
            for (int i = 0; i < gridBoletos.Rows.Count; i++)
            {
                if ((bool)gridBoletos.Rows[i].Cells[1].Value == true)
                {
                    retornos.Add((RetornoCobranca)gridBoletos.Rows[i].Cells[0].Value);
                }
            }
            if (retornos.Count == 0)
                return new Retorno(false, "Nenhum boleto selecionado!");
            else
                return Controlador.BaixarTitulos(baixaDesconto, retornos);
        }
        private Retorno EfetuarDescontarTitulos(BaixaDescontoTitulos baixaDesconto)
        {
            List<RetornoCobranca> retornos = new List<RetornoCobranca>();
            for (int i = 0; i < gridBoletos.Rows.Count; i++)
            {
                if ((bool)gridBoletos.Rows[i].Cells[1].Value == true)
                {
                    RetornoCobranca retorno = (RetornoCobranca)gridBoletos.Rows[i].Cells[0].Value;
                    // The first checked title already discounted stops the whole operation before
                    // the controller is called, so no title is discounted in that attempt.
                    if (retorno.Boleto.Titulo.Status == EStatusTituloFinanceiro.Descontado)
                        return new Retorno(false, "Título " + retorno.Boleto.NumeroDocumento + " já foi descontado!");
                    retornos.Add(retorno);
                }
            }
            if (retornos.Count == 0)
                return new Retorno(false, "Nenhum boleto selecionado!");
            else
                return Controlador.DescontarTitulos(baixaDesconto, retornos);
        }
        private void bVisualizar_Click(object sender, EventArgs e)
        {
            Visualizar();
        }
        /// <summary>
        /// ListaRetorno is null before any file is read and empty after a read that found no
        /// records; both cases show the same warning.
        /// </summary>
        private Boolean ValidarDadosParaVisualizacao()
        {
            String msg = "Arquivo não selecionado ou nenhum título encontrado!";
            if(ListaRetorno == null)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, msg);
                return false;
            }
            if (ListaRetorno.Count == 0)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, msg);
                return false;
            }
            return true;
        }
        private void Visualizar()
        {
            if (ValidarDadosParaVisualizacao())
            {
                DTORelatorioRetorno rel = new DTORelatorioRetorno();
                int ocAux = 0;
                List<int> ocorrencias = new List<int>();
                // Sorting by occurrence code puts equal codes next to each other, so each new code
                // shows up as a change from the previous one. For example, codes 6, 2, 6, 9 give
                // groups 2, 6 and 9. Because ocAux starts at 0, records with code 0 get no group.
                var ordenado = from lst in ListaRetorno
                               orderby lst.CodigoOcorrencia
                               select lst;

                foreach (RetornoCobranca retorno in ordenado)
                {
                    if (ocAux != retorno.CodigoOcorrencia)
                        ocorrencias.Add(retorno.CodigoOcorrencia);
                    ocAux = retorno.CodigoOcorrencia;
                }

                foreach (int ocorrencia in ocorrencias)
                {
                    DTORetornoPorOcorrencia retornoPorOcorrencia = new DTORetornoPorOcorrencia();
                    retornoPorOcorrencia.CodigoOcorrencia = ocorrencia;
                    // The deferred query is run again for each group. Within a group, records keep
                    // their file order, and the group takes the description of its last matching
                    // record.
                    foreach (RetornoCobranca retorno in ordenado)
                    {
                        if(ocorrencia == retorno.CodigoOcorrencia)
                        {
                            retornoPorOcorrencia.DescricaoOcorrencia = retorno.DescricaoOcorrencia;
                            retornoPorOcorrencia.ListaRetorno.Add(retorno);
                        }
                    }
                    rel.ListaRetornoPorOcorrencia.Add(retornoPorOcorrencia);
                }
                // Bank data and file name come from the last AbrirArquivo and BuscarDiretorio
                // calls, not from the records.
                rel.Banco = dadosBancarios;
                rel.ArquivoRetorno = nomeArquivo;

                Retorno ret = Controlador.ImprimirRelatorioRetorno(rel);

                if (!ret.Status)
                    UtilitarioMensagens.MostrarMensagemErro(this, ret.Mensagem);
            }
        }
    }
}

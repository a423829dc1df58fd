/*
 * Builds an MDF-e transport manifest on a WinForms screen and runs its actions through
 * Controlador. Vehicle, driver and city codes are resolved either from a typed code or from a
 * lookup dialog, and the matching text boxes, list boxes or grid cells are filled. Each NF-e added
 * becomes a grid row that also carries its discharge city, and the first note can seed the
 * loading-municipality list from _cidadeEmpresa or from the recipient's city. The weight and value
 * total boxes grow by one note at a time as notes are added, and are summed again from every row
 * whenever rows are removed. Emission, status query, cancel, close and delete show the status
 * panel around each controller call and then refresh the screen or _mdfe.Auditoria.Status.
 */
using System;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Movimentacao.ManifestoDocumentoFiscal
{
    public partial class FormMDFe : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Resolves a city code through ControladorCidade and sends the result either to the
        /// discharge columns of the grid's current row or to the loading-municipality list. A code
        /// that is not found is ignored without a message. A code of zero or less only raises an
        /// alert for the loading case, so a blank discharge lookup stays silent.
        /// </summary>
        private void PreencherDadosCidade(long codigoCidade, bool cidadeDescarregamento)
        {
            if (codigoCidade > 0)
            {
                GalraRex.DominioProblema.Cadastros.Cidade cidade = (GalraRex.DominioProblema.Cadastros.Cidade)new GalraRex.Controle.Controladores.Cadastros.ControladorCidade().Obter(codigoCidade);
                if (cidade != null)
                {
                    if (cidadeDescarregamento)
                    {
                        // Writes to the row holding the grid's current cell, so a row must be
                        // selected before a discharge city is picked. Columns 4, 5, 6 and 10 hold
                        // the city code, name, state and municipality code, the same cells
                        // PreencherDadosNFe fills.
                        gridNotasFiscaisEletronica.Rows[gridNotasFiscaisEletronica.CurrentCell.RowIndex].Cells[4].Value = cidade.Codigo;
                        gridNotasFiscaisEletronica.Rows[gridNotasFiscaisEletronica.CurrentCell.RowIndex].Cells[5].Value = cidade.Nome;
                        gridNotasFiscaisEletronica.Rows[gridNotasFiscaisEletronica.CurrentCell.RowIndex].Cells[6].Value = cidade.Uf;
                        gridNotasFiscaisEletronica.Rows[gridNotasFiscaisEletronica.CurrentCell.RowIndex].Cells[10].Value = cidade.CodigoMunicipio;
                    }
                    else
                    {
                        AdicionarMunicipioCarregamento(cidade.Codigo, cidade.Nome, cidade.Uf);
                    }
                }
            }
            else
            {
                if (!cidadeDescarregamento) JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Código da cidade inválida ou não informada!");
            }
        }
        private void AdicionarMunicipioCarregamento(long codigoCidade, string NomeCidade, string UF)
        {
            // The list entry is a single display string, for example code 12, name Lins and state
            // SP give "12 | Lins (SP)". IndexOf matches that whole string, so the same city is
            // only skipped when code, name and state all match.
            string cidade = codigoCidade.ToString() + " | " + NomeCidade + " (" + UF + ")";
            int resultado = lstMunicipioCarregamento.Items.IndexOf(cidade);
            if (resultado < 0)
                lstMunicipioCarregamento.Items.Add(cidade);
        }
        /// <summary>
        /// Loads the vehicle record and copies its code, description and plate into the text boxes.
        /// An unknown code clears the vehicle fields before the alert, while a code of zero or less
        /// leaves the fields as they were and only alerts.
        /// </summary>
        private void PreencherDadosVeiculo(long codigoVeiculo)
        {
            if (codigoVeiculo > 0)
            {
                GalraRex.DominioProblema.Cadastros.Veiculo veiculo = (GalraRex.DominioProblema.Cadastros.Veiculo)new GalraRex.Controle.Controladores.Cadastros.ControladorVeiculo().Obter(codigoVeiculo);
                if (veiculo != null)
                {
                    txtCodigoVeiculo.Text = veiculo.Codigo.ToString();
                    txtNomeVeiculo.Text = veiculo.Descricao;
                    txtPlacaVeiculo.Text = veiculo.Placa;
                }
                else
                {
                    LimparCamposVeiculo();
                    JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Código do veículo inválido ou não cadastrado!");
                }
            }
            else
            {
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Código do veículo inválido ou não informado!");
            }
        }
        /// <summary>
        /// Same pattern as PreencherDadosVeiculo for the driver: a found record fills code, name
        /// and CPF, an unknown code clears the driver fields and alerts, and a non-positive code
        /// only alerts.
        /// </summary>
        private void PreencherDadosMotorista(long codigoMotorista)
        {
            if (codigoMotorista > 0)
            {
                GalraRex.DominioProblema.Cadastros.Motorista motorista = (GalraRex.DominioProblema.Cadastros.Motorista)new GalraRex.Controle.Controladores.Cadastros.ControladorMotorista().Obter(codigoMotorista);
                if (motorista != null)
                {
                    txtCodigoCondutor.Text = motorista.Codigo.ToString();
                    txtNomeCondutor.Text = motorista.Nome;
                    txtCpfCondutor.Text = motorista.CPF;
                }
                else
                {
                    LimparCamposCodutor();
                    JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Código do motorista inválido ou não cadastrado!");
                }
            }
            else
            {
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Código do motorista inválido ou não informado!");
            }
        }
        private void bConsultarCondutor_Click(object sender, EventArgs e)
        {
            AbrirTelaDeConsultaCondutor();
        }
        /// <summary>
        /// Opens the general lookup in vehicle mode as a modal dialog. After it closes, a
        /// CodigoSelecionado of 0 means nothing was picked, so the vehicle fields stay as they are.
        /// The dialog is disposed by hand because a form shown with ShowDialog is not disposed when
        /// it closes.
        /// </summary>
        private void AbrirTelaConsultaVeiculo()
        {
            GalraRex.CIH_WinForms.Consultas.FormConsultaCadastroGeral objTela = new GalraRex.CIH_WinForms.Consultas.FormConsultaCadastroGeral(GalraRex.DominioProblema.Consultas.ETipoCadastro.Veiculo, false);
            objTela.ShowDialog(this);

            if (objTela.CodigoSelecionado != 0)
            {
                PreencherDadosVeiculo(objTela.CodigoSelecionado);
            }
            objTela.Dispose();
        }
        /// <summary>
        /// Driver version of the lookup flow: a non-zero selection is passed to
        /// PreencherDadosMotorista, then the dialog is disposed.
        /// </summary>
        private void AbrirTelaDeConsultaCondutor()
        {
            GalraRex.CIH_WinForms.Consultas.FormConsultaCadastroGeral objTela = new GalraRex.CIH_WinForms.Consultas.FormConsultaCadastroGeral(GalraRex.DominioProblema.Consultas.ETipoCadastro.Motorista, false);
            objTela.ShowDialog(this);
            if (objTela.CodigoSelecionado != 0) PreencherDadosMotorista(objTela.CodigoSelecionado);
            objTela.Dispose();
        }
        /// <summary>
        /// The flag is passed through unchanged, so the same lookup serves both the loading list
        /// and the discharge cells of the current grid row.
        /// </summary>
        private void AbrirTelaConsultaCidade(bool cidadeDescarregamento)
        {
            GalraRex.CIH_WinForms.Consultas.FormConsultaCadastroGeral objTela = new GalraRex.CIH_WinForms.Consultas.FormConsultaCadastroGeral(GalraRex.DominioProblema.Consultas.ETipoCadastro.Cidade, false);
            objTela.ShowDialog(this);

            if (objTela.CodigoSelecionado != 0)
            {
                PreencherDadosCidade(objTela.CodigoSelecionado, cidadeDescarregamento);
            }
            objTela.Dispose();
        }
        /// <summary>
        /// Only digits and control characters such as Backspace and Enter get through, so normally
        /// only digits are typed into the code box. Enter moves focus to the driver code, and
        /// leaving this box fires txtCodigoVeiculo_Leave, which loads the vehicle or opens the
        /// lookup.
        /// </summary>
        private void txtCodigoVeiculo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            if (e.KeyChar == (char)Keys.Enter)
                txtCodigoCondutor.Focus();
        }
        /// <summary>
        /// Same digit filter for the driver code. Enter moves on to the add-NF-e button, and the
        /// focus change fires txtCodigoCondutor_Leave.
        /// </summary>
        private void txtCodigoCondutor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            if (e.KeyChar == (char)Keys.Enter)
                bAdicionaNFe.Focus();
        }
        private void bSair_Click_1(object sender, EventArgs e)
        {
            // Disposing the form closes it and releases its controls.
            Dispose();
        }
        /// <summary>
        /// Lets the user pick an NF-e from the movement lookup and hands its id, access key and
        /// type to PreencherDadosNFe with preecherTela false, so the discharge city comes from the
        /// note itself. The catch reports any failure from that path, including a recipient IBGE
        /// code that cannot be parsed.
        /// </summary>
        private void bAdicionaNFe_Click(object sender, EventArgs e)
        {
            try
            {
                FormConsultaGenericaMovimentacao formConsultaGenericaMovimentacao = new FormConsultaGenericaMovimentacao(GalraRex.DominioProblema.Consultas.ETipoMovimentacao.NFe);
                formConsultaGenericaMovimentacao.ShowDialog(this);
                if (formConsultaGenericaMovimentacao.ObjetoRetorno != null)
                {
                    GalraRex.DominioProblema.Movimentacao.NFe notaFiscal = (GalraRex.DominioProblema.Movimentacao.NFe)formConsultaGenericaMovimentacao.ObjetoRetorno;
                    PreencherDadosNFe(formConsultaGenericaMovimentacao.CodigoSelecionado, notaFiscal.ChaveAcesso, notaFiscal.TipoNFe, false, null);
                }
                formConsultaGenericaMovimentacao.Dispose();

                bAdicionaNFe.Focus();
            }
            catch (Exception ex)
            {
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Falha ao adicionar dados da NF-e!" + Environment.NewLine + ex.Message);
            }
        }
        /// <summary>
        /// Adds one NF-e as a grid row. An empty access key alerts. A note the controller does not
        /// return is skipped without a message. A note already in the grid is refused by
        /// ValidaNFeLancada, which shows its own alert. The row is only added when ValidaUfNf
        /// returns false for the recipient's state. Otherwise the user is told that differing
        /// discharge states are not allowed.
        /// </summary>
        private void PreencherDadosNFe(long idNFe, string chaveAcesso, int tipoMovimento, bool preecherTela, GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.MunicipioDescargaMDFe municipioDescarga)
        {
            if (!string.IsNullOrEmpty(chaveAcesso))
            {
                GalraRex.DominioProblema.Movimentacao.NFe notaFiscal = new GalraRex.Controle.Controladores.Movimentacao.ControladorNFe().ObtenhaNFe(idNFe, chaveAcesso, tipoMovimento);
                if (notaFiscal != null)
                {
                    if (ValidaNFeLancada(notaFiscal.Codigo))
                    {
                        if (!ValidaUfNf(notaFiscal.Destinatario.Cidade.Estado.Sigla))
                        {
                            // Rows.Add returns the new row's index, so 0 means the grid held no
                            // notes before this one. That is what the later indiceLinha == 0
                            // checks use to seed the loading list only once.
                            int indiceLinha = gridNotasFiscaisEletronica.Rows.Add();

                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[0].Value = notaFiscal.Codigo;
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[1].Value = notaFiscal.Numero;
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[2].Value = notaFiscal.DataEmissao.ToString("d");
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[3].Value = notaFiscal.Destinatario.RazaoSocial;

                            // The discharge city is picked one of three ways. With preecherTela
                            // set it comes from the supplied municipioDescarga, which must then be
                            // non-null. For a note with EmissaoPropria it is the recipient's city.
                            // Otherwise it is the company city held in _cidadeEmpresa.
                            GalraRex.DominioProblema.Cadastros.Cidade cidadeDescarregamento = new GalraRex.DominioProblema.Cadastros.Cidade();
                            if (preecherTela)
                            {
                                cidadeDescarregamento = municipioDescarga.Cidade;
                            }
                            else if (notaFiscal.EmissaoPropria)
                            {
                                cidadeDescarregamento.Codigo = notaFiscal.Destinatario.Cidade.Codigo;
                                cidadeDescarregamento.Nome = notaFiscal.Destinatario.Cidade.Nome;
                                cidadeDescarregamento.Uf = notaFiscal.Destinatario.Cidade.Estado.Sigla;
                                // long.Parse throws when the recipient's IBGE code is empty or not
                                // numeric. The caller's catch reports it, and the row already
                                // added is removed again before the exception goes on.
                                try
                                {
                                    // CodigoMunicipio is a long, while the recipient city holds
                                    // the IBGE code as a string, so the string has to be parsed
                                    // here.
                                    cidadeDescarregamento.CodigoMunicipio = long.Parse(notaFiscal.Destinatario.Cidade.CodigoMunicipioIbge);
                                }
                                catch
                                {
                                    gridNotasFiscaisEletronica.Rows.RemoveAt(indiceLinha);
                                    throw;
                                }
                                // For a note with EmissaoPropria, goods leave from the company's
                                // city, so on the first note the company city becomes the first
                                // loading municipality.
                                if (indiceLinha == 0)
                                    AdicionarMunicipioCarregamento(_cidadeEmpresa.Codigo, _cidadeEmpresa.Nome, _cidadeEmpresa.Uf);
                            }
                            else
                            {
                                cidadeDescarregamento.Codigo = _cidadeEmpresa.Codigo;
                                cidadeDescarregamento.Nome = _cidadeEmpresa.Nome;
                                cidadeDescarregamento.Uf = _cidadeEmpresa.Uf;
                                cidadeDescarregamento.CodigoMunicipio = _cidadeEmpresa.CodigoMunicipio;
                                // In the other case the roles are swapped. Discharge is the
                                // company city and, on the first note, the recipient's city seeds
                                // the loading list.
                                if (indiceLinha == 0)
                                    AdicionarMunicipioCarregamento(notaFiscal.Destinatario.Cidade.Codigo, notaFiscal.Destinatario.Cidade.Nome, notaFiscal.Destinatario.Cidade.Estado.Sigla);
                            }

                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[4].Value = cidadeDescarregamento.Codigo;
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[5].Value = cidadeDescarregamento.Nome;
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[6].Value = cidadeDescarregamento.Uf;
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[10].Value = cidadeDescarregamento.CodigoMunicipio;

                            // Weight and value are stored as text in the "0,0.00" custom format,
                            // with a group separator and two decimals; under an en-US culture
                            // 1234.5 becomes "1,234.50". CalculaTotalizador later parses these
                            // strings back with double.Parse in the same culture.
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[7].Value = string.Format("{0:0,0.00}", notaFiscal.Peso);
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[8].Value = string.Format("{0:0,0.00}", notaFiscal.ValorTotal);
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[9].Value = notaFiscal.ChaveAcesso;
                            gridNotasFiscaisEletronica.Rows[indiceLinha].Cells[11].Value = notaFiscal.TipoNFe;

                            // Turning off the blank new-row placeholder means Rows holds only
                            // filled note rows. The loops in CalculaTotalizador and
                            // ValidaNFeLancada read Cells[0] of every row and depend on that.
                            gridNotasFiscaisEletronica.AllowUserToAddRows = false;

                            // Totals grow by this note only. A full recount happens only when rows
                            // are removed.
                            AtualizaTotalizadores(notaFiscal.Peso, notaFiscal.ValorTotal);

                        }
                        else
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Não é permitido emitir MDF-e com diferentes UF de descarregamento!");
                        }
                    }
                }
            }
            else
            {
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "NF-e inválida ou não selecionada!");
            }
        }
        /// <summary>
        /// Rebuilds both totals from scratch. It resets the boxes to "0" and then adds each row
        /// through AtualizaTotalizadores. A row counts when its NF-e code in column 0 is positive
        /// or its access key in column 9 is non-empty. The cast to long expects column 0 to hold a
        /// boxed long, as PreencherDadosNFe stores there.
        /// </summary>
        private void CalculaTotalizador()
        {
            txtPesoTotal.Text = "0";
            txtValorTotal.Text = "0";
            if (gridNotasFiscaisEletronica.Rows.Count > 0)
            {
                //Soma Totalizados por Linha
                for (int i = 0; i < gridNotasFiscaisEletronica.Rows.Count; i++)
                {
                    if (((long)gridNotasFiscaisEletronica.Rows[i].Cells[0].Value > 0) ||
                        !string.IsNullOrEmpty((string)gridNotasFiscaisEletronica.Rows[i].Cells[9].Value))
                    {

                        double peso = double.Parse(gridNotasFiscaisEletronica.Rows[i].Cells[7].Value.ToString());
                        double valorTotal = double.Parse(gridNotasFiscaisEletronica.Rows[i].Cells[8].Value.ToString());

                        AtualizaTotalizadores(peso, valorTotal);
                    }
                }
            }
        }
        /// <summary>
        /// Adds to whatever the total boxes already hold. The current text must therefore parse as
        /// a double, which the "0" reset in CalculaTotalizador and the normalising Leave handlers
        /// keep true. For example, a box holding "1,000.00" plus a weight of 250 becomes "1,250.00"
        /// under an en-US culture.
        /// </summary>
        private void AtualizaTotalizadores(double peso, double valorTotal)
        {
            txtPesoTotal.Text = string.Format("{0:0,0.00}", double.Parse(txtPesoTotal.Text) + peso);
            txtValorTotal.Text = string.Format("{0:0,0.00}", double.Parse(txtValorTotal.Text) + valorTotal);
        }
        /// <summary>
        /// Returns false and alerts with the note number when the id already appears in column 0 of
        /// any row. An id of zero or less is never treated as a duplicate, so the method returns
        /// true for it without comparing anything.
        /// </summary>
        private bool ValidaNFeLancada(long idNFe)
        {
            if (gridNotasFiscaisEletronica.Rows.Count > 0)
            {
                for (int i = 0; i < gridNotasFiscaisEletronica.Rows.Count; i++)
                {
                    if (idNFe > 0)
                    {
                        if (idNFe == long.Parse(gridNotasFiscaisEletronica.Rows[i].Cells[0].Value.ToString()))
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Nota fiscal eletrônica: " + gridNotasFiscaisEletronica.Rows[i].Cells[1].Value?.ToString() + " já foi lançada neste MDF-e!");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Moves the selected item one place up by inserting a copy above it and removing the
        /// original, which has shifted down by one. For [A,B,C] with C selected: insert at 1 gives
        /// [A,C,B,C], RemoveAt(3) gives [A,C,B], and the selection moves to index 1. The first item
        /// and an empty selection (-1) are left alone.
        /// </summary>
        private void UpItemListBox(ListBox listBox)
        {
            int selectedIndex = listBox.SelectedIndex;

            if (selectedIndex > 0)
            {
                listBox.Items.Insert(selectedIndex - 1, listBox.Items[selectedIndex]);
                listBox.Items.RemoveAt(selectedIndex + 1);
                listBox.SelectedIndex = selectedIndex - 1;
            }
        }
        /// <summary>
        /// Mirror of UpItemListBox. It inserts a copy two places below, because the copy must land
        /// after the next item, and then removes the original. For [A,B,C] with A selected: insert
        /// at 2 gives [A,B,A,C], RemoveAt(0) gives [B,A,C], and index 1 is selected. The last item
        /// and no selection are skipped.
        /// </summary>
        private void DownItemListBox(ListBox listBox)
        {
            int selectedIndex = listBox.SelectedIndex;

            if (selectedIndex < listBox.Items.Count - 1 & selectedIndex != -1)
            {
                listBox.Items.Insert(selectedIndex + 2, listBox.Items[selectedIndex]);
                listBox.Items.RemoveAt(selectedIndex);
                listBox.SelectedIndex = selectedIndex + 1;
            }
        }
        /// <summary>
        /// Builds the DAMDFE print parameters from the given MDF-e's emission date, company and
        /// audit data. A negative controller return is shown as an alert and an exception as an
        /// error, so a print failure never escapes to the caller.
        /// </summary>
        private void VisualizarDamdfe(GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.MDFe mdfe)
        {
            try
            {
                GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.ParametrosMDFe parametros = new GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.ParametrosMDFe();
                parametros.DataEmissao = mdfe.DataEmissao;
                parametros.Empresa = mdfe.Empresa;
                parametros.Auditoria = mdfe.Auditoria;

                JalteTia.DominioProblema.Retorno retorno = Controlador.VisualizarDAMDFE(parametros);
                if (!retorno.Status)
                {
                    JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, retorno.Mensagem);
                }
            }
            catch (Exception ex)
            {
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemErro(this, "Falha na visualizadação do DAMDFE!" + Environment.NewLine + ex.Message);
            }
        }
        /// <summary>
        /// The path depends on status. Pendente and ArquivoRejeitado validate the fields, save and
        /// then send. ArquivoEmProcessamento resends without saving again. Any other status only shows the
        /// printable copy.
        /// </summary>
        private void EmitirMDFe()
        {
            try
            {
                // PreencherDominioProblema turns the screen into a domain object. Its
                // Auditoria.Status then picks the branch below.
                GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.MDFe mdfe = PreencherDominioProblema();
                if (mdfe.Auditoria.Status == GalraRex.DominioProblema.Enumeradores.EStatusMDFe.Pendente || mdfe.Auditoria.Status == GalraRex.DominioProblema.Enumeradores.EStatusMDFe.ArquivoRejeitado)
                {
                    JalteTia.DominioProblema.Retorno retorno = Controlador.VerificarCampos(mdfe);
                    if (retorno.Status)
                    {
                        // The MDF-e is saved before it is sent. The id returned in CodigoRegistro
                        // is written back so the send and the reread that follow use the stored
                        // record.
                        JalteTia.DominioProblema.Retorno retornoPersistencia = Controlador.Salvar(mdfe);
                        if (!retornoPersistencia.Status)
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, retornoPersistencia.Mensagem);
                            return;
                        }

                        mdfe.CodigoMovimentacao = retornoPersistencia.CodigoRegistro;
                        // The status panel is visible only while the controller talks to SEFAZ. If
                        // an exception is thrown in between, the outer catch hides it again.
                        ExibirTelaComunicacaoSefaz(true);
                        JalteTia.DominioProblema.Retorno retornoASSEFAZ = Controlador.EmitirMDFe(mdfe);
                        ExibirTelaComunicacaoSefaz(false);

                        if (retornoASSEFAZ.Status)
                        {
                            //carrega os dados do mdfe
                            PreencherTela(Controlador.Pesquisar(mdfe.CodigoMovimentacao));

                            VisualizarDamdfe(_mdfe);
                        }
                        else
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, retornoASSEFAZ.Mensagem);
                            // The screen is refilled from the stored record even when the send
                            // fails.
                            PreencherTela(Controlador.Pesquisar(mdfe.CodigoMovimentacao));
                        }
                    }
                    else
                    {
                        JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, retorno.Mensagem);
                    }
                }
                else if (mdfe.Auditoria.Status == GalraRex.DominioProblema.Enumeradores.EStatusMDFe.ArquivoEmProcessamento)
                {
                    // For a manifest already in processing the stored record is sent again without
                    // VerificarCampos or Salvar.
                    ExibirTelaComunicacaoSefaz(true);
                    JalteTia.DominioProblema.Retorno retorno = Controlador.EmitirMDFe(mdfe);
                    ExibirTelaComunicacaoSefaz(false);

                    if (retorno.Status)
                    {
                        //carrega os dados do mdfe
                        PreencherTela(Controlador.Pesquisar(mdfe.CodigoMovimentacao));

                        VisualizarDamdfe(_mdfe);
                    }
                    else
                    {
                        JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, retorno.Mensagem);
                        PreencherTela(Controlador.Pesquisar(mdfe.CodigoMovimentacao));
                    }
                }
                else
                {
                    VisualizarDamdfe(mdfe);
                }
            }
            catch (Exception ex)
            {
                ExibirTelaComunicacaoSefaz(false);
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Falha ao tentar emitir o MDF-e!" + Environment.NewLine + "Erro:" + ex.Message);
            }
        }
        /// <summary>
        /// Like the other actions, an exception from the controller is reported and the status
        /// panel is hidden again.
        /// </summary>
        private void ConsultarSituacaoMDFe()
        {
            try
            {
                // Unlike EmitirMDFe, this reread uses Auditoria.CodigoMDFe rather than
                // CodigoMovimentacao as the key passed to Pesquisar.
                GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.MDFe mdfe = PreencherDominioProblema();
                ExibirTelaComunicacaoSefaz(true);

                JalteTia.DominioProblema.Retorno retorno = Controlador.ConsultarSituacaoMDFe(mdfe);
                ExibirTelaComunicacaoSefaz(false);

                if (retorno.Status)
                {
                    JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemInformativa(this, retorno.Mensagem);
                    //carrega os dados do mdfe
                    PreencherTela(Controlador.Pesquisar(mdfe.Auditoria.CodigoMDFe));
                }
                else
                    JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemErro(this, retorno.Mensagem);
            }
            catch (Exception ex)
            {
                ExibirTelaComunicacaoSefaz(false);
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao consultar a situação do MDF-e!" + Environment.NewLine + "Erro:" + ex.Message);
            }
        }
        /// <summary>
        /// Every SEFAZ action brackets its controller call with true and false, and each catch
        /// block calls it with false so the panel is hidden after a failure.
        /// </summary>
        private void ExibirTelaComunicacaoSefaz(bool valor)
        {
            gbComunicaoSEFAZ.Visible = valor;
        }
        private void bDown_Click(object sender, EventArgs e)
        {
            DownItemListBox(lstUFPercurso);
        }
        private void bUP_Click(object sender, EventArgs e)
        {
            UpItemListBox(lstUFPercurso);
        }
        /// <summary>
        /// "Emitir" and "Reenviar" both go to EmitirMDFe, which chooses between save-and-send,
        /// resend and print from the status. Any other caption on the button runs a status query
        /// instead.
        /// </summary>
        private void bEmitirMDFe_Click(object sender, EventArgs e)
        {
            if (bEmitir.Text == "Emitir")
                EmitirMDFe();
            else if (bEmitir.Text == "Reenviar")
                EmitirMDFe();
            else
                ConsultarSituacaoMDFe();
        }
        /// <summary>
        /// The action depends on _mdfe's status. An authorized, open manifest is cancelled at SEFAZ
        /// with a justification. A Pendente or ArquivoRejeitado manifest is deleted through
        /// Controlador.Excluir and the screen is cleared. Any other status does nothing.
        /// </summary>
        private void bCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                if (_mdfe.Auditoria.Status == GalraRex.DominioProblema.Enumeradores.EStatusMDFe.AutorizadoNaoEncerrado)
                {
                    if (JalteTia.Utilitarios.UtilitarioMensagens.MostrarQuestionamento(this, "Cancelamento MDF-e", "Deseja realmente cancelar este MDF-e?"))
                    {
                        GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.ParametrosMDFe parametros = new GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.ParametrosMDFe();
                        parametros.Empresa = _mdfe.Empresa;
                        parametros.Auditoria = _mdfe.Auditoria;
                        parametros.DataEmissao = _mdfe.DataEmissao;

                        // The justification is asked for only after the user confirms. It is
                        // trimmed before the 15-character check, so padded short text such as "
                        // too short  " fails and nothing is sent.
                        FormInputBox fibJustificativa = new FormInputBox("Justificativa do cancelamento!", "Informe uma justificativa com 15 caracteres no mínimo.");
                        fibJustificativa.ShowDialog(this);

                        string justificativa = fibJustificativa.Valor.Trim();
                        fibJustificativa.Dispose();

                        if (justificativa.Length < 15)
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Justificativa do cancelamento inválida!");
                            return;
                        }

                        ExibirTelaComunicacaoSefaz(true);
                        JalteTia.DominioProblema.Retorno retornoCancelamento = Controlador.CancelarMDFe(parametros, justificativa);
                        ExibirTelaComunicacaoSefaz(false);

                        if (retornoCancelamento.Status)
                        {
                            // On success only the in-memory status changes to Cancelado, and
                            // ManipulaTelaPorStatus adjusts the screen. Nothing is read back from
                            // storage here.
                            _mdfe.Auditoria.Status = GalraRex.DominioProblema.Enumeradores.EStatusMDFe.Cancelado;
                            ManipulaTelaPorStatus(_mdfe.Auditoria.Status);
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemInformativa(this, retornoCancelamento.Mensagem);
                        }
                        else
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, retornoCancelamento.Mensagem);
                        }
                    }
                }
                else if (_mdfe.Auditoria.Status == GalraRex.DominioProblema.Enumeradores.EStatusMDFe.Pendente)
                {
                    if (JalteTia.Utilitarios.UtilitarioMensagens.MostrarQuestionamento(this, "Exclusão de Registro", "Deseja realmente excluir este MDF-e?"))
                    {
                        JalteTia.DominioProblema.Retorno retorno = Controlador.Excluir(_mdfe.CodigoMovimentacao);
                        if (retorno.Status)
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemInformativa(this, "Registro excluido com sucesso!");
                            LimparCampos();
                        }
                        else
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemErro(this, "Registro não excluido! Erro: " + retorno.Mensagem);
                        }
                    }
                }
                else if (_mdfe.Auditoria.Status == GalraRex.DominioProblema.Enumeradores.EStatusMDFe.ArquivoRejeitado)
                {
                    if (JalteTia.Utilitarios.UtilitarioMensagens.MostrarQuestionamento(this, "Exclusão de Registro", "Deseja realmente excluir este MDF-e?"))
                    {
                        JalteTia.DominioProblema.Retorno retorno = Controlador.Excluir(_mdfe.CodigoMovimentacao);
                        if (retorno.Status)
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemInformativa(this, "Registro excluido com sucesso!");
                            LimparCampos();
                        }
                        else
                        {
                            JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemErro(this, "Registro não excluido! Erro: " + retorno.Mensagem);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ExibirTelaComunicacaoSefaz(false);
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemErro(this, "Falha no processo de cancelamento! Erro:" + ex.Message);
            }
        }
        /// <summary>
        /// Asks for confirmation, then requests closing with the same company, audit and date
        /// parameters as cancelling. There is no status check before the request. On success the
        /// local status becomes AutorizadoEncerrado and the screen is adjusted.
        /// </summary>
        private void bEncerrar_Click(object sender, EventArgs e)
        {
            try
            {
                if (JalteTia.Utilitarios.UtilitarioMensagens.MostrarQuestionamento(this, "Encerramento MDF-e", "Deseja realmente encerrar este MDF-e?"))
                {
                    GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.ParametrosMDFe parametros = new GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.ParametrosMDFe();
                    parametros.Empresa = _mdfe.Empresa;
                    parametros.Auditoria = _mdfe.Auditoria;
                    parametros.DataEmissao = _mdfe.DataEmissao;

                    ExibirTelaComunicacaoSefaz(true);
                    JalteTia.DominioProblema.Retorno retornoCancelamento = Controlador.EncerrarMDFe(parametros);
                    ExibirTelaComunicacaoSefaz(false);

                    if (retornoCancelamento.Status)
                    {
                        _mdfe.Auditoria.Status = GalraRex.DominioProblema.Enumeradores.EStatusMDFe.AutorizadoEncerrado;
                        ManipulaTelaPorStatus(_mdfe.Auditoria.Status);
                        JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemInformativa(this, retornoCancelamento.Mensagem);
                    }
                    else
                    {
                        JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, retornoCancelamento.Mensagem);
                    }
                }
            }
            catch (Exception ex)
            {
                ExibirTelaComunicacaoSefaz(false);
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemErro(this, "Falha no processo de encerramento! Erro:" + ex.Message);
            }
        }
        private void txtCodigoVeiculo_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty or "0" code opens the vehicle lookup instead of parsing. Any other text
                // goes to long.Parse, and text that is not a valid long, such as one longer than
                // 19 digits, throws and is reported by the catch.
                if (txtCodigoVeiculo.Text == "" || txtCodigoVeiculo.Text == "0")
                {
                    AbrirTelaConsultaVeiculo();
                }
                else
                {
                    PreencherDadosVeiculo(long.Parse(txtCodigoVeiculo.Text));
                }
            }
            catch (Exception ex)
            {
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Falha ao preencher dados do Veículo!" + Environment.NewLine + ex.Message);
            }
        }
        /// <summary>
        /// Returns true, after showing the controller's message, when Controlador reports the
        /// vehicle as in transit for the given discharge state. A code of zero or less returns
        /// false without asking the controller.
        /// </summary>
        private bool VeiculoEmTransito(long codigoVeiculo, string ufDescarregamento)
        {
            if (codigoVeiculo > 0)
            {
                var retorno = Controlador.VerificaVeiculoEmTransitoMdFe(codigoVeiculo, ufDescarregamento);
                if (retorno.Status)
                {
                    JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, retorno.Mensagem);
                    return true;
                }
            }
            return false;
        }
        private void txtCodigoCondutor_Leave(object sender, EventArgs e)
        {
            try
            {
                // Driver version of the vehicle Leave logic: an empty or "0" code opens the
                // lookup, and other text is parsed and loaded, with parse failures reported.
                if (txtCodigoCondutor.Text == "" || txtCodigoCondutor.Text == "0")
                {
                    AbrirTelaDeConsultaCondutor();
                }
                else
                {
                    PreencherDadosMotorista(long.Parse(txtCodigoCondutor.Text));
                }
            }
            catch (Exception ex)
            {
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Falha ao preencher dados do Condutor!" + Environment.NewLine + ex.Message);
            }

        }
        /// <summary>
        /// Strips the usual CPF/CNPJ mask characters: dots, slash, hyphen and spaces. For example
        /// "111.222.333-44" becomes the 11-digit "11122233344".
        /// </summary>
        private string RemoverCaractersMascara(string cpfOuCNPJ)
        {
            cpfOuCNPJ = cpfOuCNPJ.Replace(".", "");
            cpfOuCNPJ = cpfOuCNPJ.Replace("/", "");
            cpfOuCNPJ = cpfOuCNPJ.Replace("-", "");
            cpfOuCNPJ = cpfOuCNPJ.Replace(" ", "");
            return cpfOuCNPJ;
        }
        /// <summary>
        /// Needs a positive CIOT number and a non-empty document, or it only alerts. An index of 0
        /// adds a new row, and any other index overwrites that existing row. Column 0 is set to 0.
        /// The document type is CPF when the unmasked text has 11 characters and CNPJ for any other
        /// length.
        /// </summary>
        private void PreencherDadosCIOT(int indexLinha, long numeroCIOT, string cpfOuCNPJ)
        {
            if (numeroCIOT > 0 && !string.IsNullOrEmpty(cpfOuCNPJ))
            {
                if (indexLinha == 0)
                    indexLinha = gridCIOT.Rows.Add();

                gridCIOT.Rows[indexLinha].Cells[0].Value = 0;
                gridCIOT.Rows[indexLinha].Cells[1].Value = numeroCIOT;
                gridCIOT.Rows[indexLinha].Cells[2].Value = RemoverCaractersMascara(cpfOuCNPJ).Length == 11 ? "CPF" : "CNPJ";
                gridCIOT.Rows[indexLinha].Cells[3].Value = JalteTia.Utilitarios.UtilitarioTexto.FormatarCPFCNPJ(cpfOuCNPJ);
            }
            else
            {
                JalteTia.Utilitarios.UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe os dados para lançamento do CIOT!");
            }
        }
        private void txtNomeVeiculo_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Normalises the weight box on exit. Text that does not parse as a double becomes 0, and
        /// the value is rewritten in the "0,0.00" format so AtualizaTotalizadores can always parse
        /// it.
        /// </summary>
        private void txtPesoTotal_Leave(object sender, EventArgs e)
        {
            double vlPTotal = 0;
            if (EhNumerico(txtPesoTotal.Text))
            {
                vlPTotal = double.Parse(txtPesoTotal.Text);
            }
            txtPesoTotal.Text = string.Format("{0:0,0.00}", vlPTotal);
        }
        /// <summary>
        /// Same normalisation for the total-value box.
        /// </summary>
        private void txtValorTotal_Leave(object sender, EventArgs e)
        {
            double vlPTotal = 0;
            if (EhNumerico(txtValorTotal.Text))
            {
                vlPTotal = double.Parse(txtValorTotal.Text);
            }
            txtValorTotal.Text = string.Format("{0:0,0.00}", vlPTotal);
        }
        /// <summary>
        /// Reports only whether double.TryParse accepts the text in the current culture. The parsed
        /// value is thrown away.
        /// </summary>
        private bool EhNumerico(string valor)
        {
            double outValor;
            bool eh = double.TryParse(valor, out outValor);
            if (!eh)
                return false;
            return true;
        }
        /// <summary>
        /// Totals are never reduced one row at a time. Any row removal, including the RemoveAt in
        /// PreencherDadosNFe, recounts them from the rows that remain.
        /// </summary>
        private void gridNotasFiscaisEletronica_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculaTotalizador();
        }
    }
}

/*
 * Drives a screen that simulates interest over two lists of financial documents, overdue ones and
 * payments, keeping the working model in _mediaFinanceira and exchanging every value with the
 * screen as strings. Items enter either by manual entry (ToModel) or from a receivable picked in a
 * search (DocumentosFinanceiro). Each addition, edit or removal recomputes the value-weighted
 * average days of a list and then the interest, writing the results back as formatted text.
 * Saving, altering and deleting copy the screen into the model and hand it to the finance facade.
 * Many steps parse strings that earlier steps wrote, so they depend on those averages having been
 * filled first and on one culture being used throughout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;

namespace GalraRex.Controle.Controladores.Financeiro
{
    public class ControladorSimuladorMediaFinanceira : JalteTia.Apresentacao.ControladorAbstratoApresentacao, IControladorSimuladorMediaFinanceira
    {
        #region STARTUP
        /// <summary>
        /// The cast throws InvalidCastException when the given screen does not implement
        /// ITelaSimuladorMediaFinanceira; base keeps the plain ITela while _tela holds the typed
        /// view.
        /// </summary>
        public ControladorSimuladorMediaFinanceira(ITela tela) : base(tela)
        {
            _tela = (ITelaSimuladorMediaFinanceira)tela;
        }

        public ControladorSimuladorMediaFinanceira(ITela tela, Boolean EhControladorPadrao) : base(tela, EhControladorPadrao)
        {
            _tela = (ITelaSimuladorMediaFinanceira)tela;
        }
        #endregion

        #region ATRIBUTOS

        /// <summary>
        /// Typed view of the screen; every input and every computed figure of this controller is
        /// read from or written to its string properties.
        /// </summary>
        private ITelaSimuladorMediaFinanceira _tela;
        
        /// <summary>
        /// Working simulation. LimparTela sets it to null, so methods that run after a clear
        /// (Editar, Novo) create a fresh one before items can be added to its lists.
        /// </summary>
        private IMediaFinanceira _mediaFinanceira = CriadorConceitosFinanceiro.CrieMediaFinanceira();

        /// <summary>
        /// Item chosen in the grid for editing; SalvarEdicaoDeItem mutates this same object in
        /// place.
        /// </summary>
        private IItemMediaFinanceira _itemEditado;

        /// <summary>
        /// Last item built by AdicionarItem or AdicionaDocumentosFinanceiro before it is appended
        /// to a list.
        /// </summary>
        private IItemMediaFinanceira _itemMedia;

        /// <summary>
        /// Item chosen for removal; RemoveItemGrid shows a message instead of removing while it is
        /// null.
        /// </summary>
        private IItemMediaFinanceira _itemGridCurrent;

        /// <summary>
        /// Receivable returned by the document search; null when the search found nothing.
        /// </summary>
        private IContaReceber _contaReceber;

        #endregion

        #region MetodosPublicos

        /// <summary>
        /// LimparTela nulls _mediaFinanceira, so the new instance has to be created after it, or
        /// the following additions would dereference null.
        /// </summary>
        public override void Novo()
        {
            _tela.FocoJuros();
            _tela.RadioBtnVencimentos = true;
            _tela.AlteraEstadoBtnImprimir(false);
            LimparTela();
            _mediaFinanceira = CriadorConceitosFinanceiro.CrieMediaFinanceira();
        }

        /// <summary>
        /// A false result from SavarSimulacao means validation failed, so the screen goes back to
        /// insertion mode; printing is enabled only when the save produced a positive identifier.
        /// </summary>
        public override void Salvar()
        {
            if (_mediaFinanceira == null)
                return;
            if (!SavarSimulacao())
                _tela.AlteraStatusTela(EnumeradorStatusTela.Insercao);
            else if (_mediaFinanceira.Identificador > 0)
                _tela.AlteraEstadoBtnImprimir(true);
        }

        /// <summary>
        /// The screen is cleared first so that, when the search yields nothing, no previous values
        /// remain; PreecheSimulacaoNaTela reports the empty result and RecalculaSimulacao then only
        /// refreshes figures for a loaded simulation.
        /// </summary>
        public override void Pesquisar()
        {
            LimparTela();
            _tela.PesquisarSimulador();
            PreecheSimulacaoNaTela();
            RecalculaSimulacao();
            _tela.AlteraEstadoGrid(false);
            if (_mediaFinanceira == null)
                return;
            if (_mediaFinanceira.Identificador > 0)
                _tela.AlteraEstadoBtnImprimir(true);
        }

        public override void Cancelar()
        {
            LimparTela();
            _tela.AlteraEstadoBtnImprimir(false);
        }

        public override void Alterar()
        {
            EditarSimulacao();
            _tela.AlteraEstadoBtnImprimir(true);
        }

        /// <summary>
        /// After Cancelar or Excluir the model is null, so one is created here before editing can
        /// add items.
        /// </summary>
        public override void Editar()
        {
            if (_mediaFinanceira == null)
            {
                _mediaFinanceira = CriadorConceitosFinanceiro.CrieMediaFinanceira();
            }
            _tela.FocoJuros();
            _tela.AlteraEstadoComponentes(true);
            _tela.AlteraEstadoBtnImprimir(false);
            base.Editar();
        }

        public override void Excluir()
        {
            ExclirSimulacao();
            _tela.AlteraEstadoBtnImprimir(false);
        }

        /// <summary>
        /// Does nothing unless both lists hold items. Example: juros 2 and average overdue value
        /// 1000 give valorJuros 20; a 30-day base gives 0.6666… per day (shown 0.67); with average
        /// days 10 (payments) plus 20 (overdue) the interest is 20.00 and the total 1020.00.
        /// </summary>
        public void CalculaJuros()
        {
            if( _tela.ItensVencimento.Count>0 && _tela.ItensPagamento.Count>0 )
            {
                if(!MensagemJuros())
                {
                    _tela.FocoJuros();
                    return;
                }

                // The value was written with the "#,##0.00" format; Decimal.Parse's default number
                // style accepts the group separators, provided the culture is the same one used
                // for writing.
                Decimal mediaValorVencimentos = Decimal.Parse(_tela.MediaValorVencimento);

                Decimal juros = Decimal.Parse(_tela.JurosSimulacao);

                // The period charged is the sum of both average-day figures, not their difference.
                Decimal totalDias = Decimal.Parse(_tela.MediaDiasPagamento) + Decimal.Parse(_tela.MediaDiasVencimento);

                Decimal jurosAoDia;
                Decimal totalSimulacao;

                Decimal valorJuros = (juros * mediaValorVencimentos) / 100;

                jurosAoDia = valorJuros / 30;

                Decimal jurosTotal = jurosAoDia * totalDias;

                totalSimulacao = jurosTotal + mediaValorVencimentos;

                _tela.JurosVisualizacao = juros.ToString("");
                _tela.ValorJurosAoDia = Decimal.Round(jurosAoDia,2).ToString("#,##0.00");
                _tela.TotalDiasSimulacao = Decimal.Round(totalDias, 2).ToString(CultureInfo.InvariantCulture);
                _tela.ValorJurosSimulacao = Decimal.Round(jurosTotal, 2).ToString("#,##0.00");
                _tela.ValorTotalSimulacao = Decimal.Round(totalSimulacao, 2).ToString("#,##0.00");
            }
        }
        #endregion

        #region MetodosPrivados
        /// <summary>
        /// Returns _mediaFinanceira itself rather than a copy, so callers holding the result and
        /// the field see the same object. The screen lists must be List instances, or the casts
        /// throw, and every average field must hold parsable text.
        /// </summary>
        private IMediaFinanceira DadosSimulacao()
        {
            
            if(_mediaFinanceira.Identificador == 0 )
            {
                _mediaFinanceira.Identificador = 0;
            }

            _mediaFinanceira.Decricao = _tela.DescricaoSimulacao;
            _mediaFinanceira.DataSimualacaoMediaFinanceira = DateTime.Parse(_tela.DataSimulacao);
            _mediaFinanceira.Juros = Decimal.Parse(_tela.JurosSimulacao);
            _mediaFinanceira.JurosAoDia = Decimal.Parse(_tela.ValorJurosAoDia);
            _mediaFinanceira.JurosTotal = Decimal.Parse(_tela.ValorJurosSimulacao);
            _mediaFinanceira.Prazo = Decimal.Parse(_tela.TotalDiasSimulacao);
            _mediaFinanceira.ValorTotal = Decimal.Parse(_tela.ValorTotalSimulacao);

            // Each item receives copies of its list's aggregate figures (average days, average
            // date, total value), so every item in a list carries the same three values.
            _mediaFinanceira.ItensVencimento = (List<IItemMediaFinanceira>)_tela.ItensVencimento;
            foreach (var itemMediaFinanceira in _mediaFinanceira.ItensVencimento)
            {
                itemMediaFinanceira.MediaDias = Decimal.Parse(_tela.MediaDiasVencimento);
                itemMediaFinanceira.MediaVencimento = DateTime.Parse(_tela.DataMediaVencimentos);
                itemMediaFinanceira.ValorTotal = Decimal.Parse(_tela.MediaValorVencimento);
            }

            _mediaFinanceira.ItensPagamento = (List<IItemMediaFinanceira>)_tela.ItensPagamento;
            foreach (var itemMediaFinanceira in _mediaFinanceira.ItensPagamento)
            {
                itemMediaFinanceira.MediaDias = Decimal.Parse(_tela.MediaDiasPagamento);
                itemMediaFinanceira.MediaVencimento = DateTime.Parse(_tela.DataMediaPagamentos);
                itemMediaFinanceira.ValorTotal = Decimal.Parse(_tela.MediaValorPagamento);
            }
            return _mediaFinanceira;
        }

        /// <summary>
        /// Builds an overdue item from _contaReceber; Dias is the whole-day span from entry to due
        /// date and is negative when the due date comes first. EhDoFinanceiro marks it as coming
        /// from a receivable rather than from manual entry.
        /// </summary>
        private IItemMediaFinanceira DocumentosFinanceiro()
        {
            IItemMediaFinanceira itemMediaFinanceira = CriadorConceitosFinanceiro.CrieItemMediaFinanceira();
            itemMediaFinanceira.Numero = _contaReceber.Sequencia;
            itemMediaFinanceira.Descricao = _contaReceber.Observacoes;
            itemMediaFinanceira.Valor = _contaReceber.Valor;
            itemMediaFinanceira.DataVencimento = _contaReceber.DataVencimento;
            itemMediaFinanceira.Dias = _contaReceber.DataVencimento.Subtract(((IConta)_contaReceber).DataEntrada).Days;
            itemMediaFinanceira.EhDoFinanceiro = true;
            return itemMediaFinanceira;
        }

        /// <summary>
        /// Shows the search, takes its result (possibly null) and appends it as an overdue item.
        /// </summary>
        public void PesquisaDocumentosVencidos(IPesquisaContaReceber telaPesquisa)
        {
            telaPesquisa.Apresentar();
            _contaReceber = telaPesquisa.ObtemResultado();
            AdicionaDocumentosFinanceiro();
        }

        /// <summary>
        /// The interest rate is checked before the search result is examined, so without a rate
        /// nothing is added even when a receivable was found.
        /// </summary>
        private void AdicionaDocumentosFinanceiro()
        {
            if(!MensagemJuros())
                return;
            if (_contaReceber == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rNão existem resultados para esta pesquisa.", EnumeradorTipoMensagem.INFORMATIVA);
            }
            else
            {
                _itemMedia = DocumentosFinanceiro();
                _mediaFinanceira.ItensVencimento.Add(_itemMedia);
                _tela.ItensVencimento = _mediaFinanceira.ItensVencimento;
                CalculaMediaItensVencimento();
                CalculaJuros();
                _tela.RefreshDataSource();
            }
        }


        /// <summary>
        /// Value-weighted average of the absolute days of the overdue items. Here mediaValor
        /// accumulates days × value and mediaDias the plain sum of values, so resultado is their
        /// quotient. Example: (10 days, 100) and (−30 days, 300) give (1000 + 9000) / 400 = 25.
        /// </summary>
        public void CalculaMediaItensVencimento()
        {
            if (_mediaFinanceira != null)
            {
                if(_mediaFinanceira.ItensVencimento.Count==0 || _mediaFinanceira.ItensVencimento == null )
                   return;
                Decimal mediaDias = 0;
                Decimal mediaValor = 0;
                Int64 dias = 0;
                foreach (IItemMediaFinanceira item in _mediaFinanceira.ItensVencimento)
                {
                    dias = Math.Abs(item.Dias);
                    mediaValor = mediaValor + (dias * item.Valor);
                    mediaDias = mediaDias + item.Valor;
                }

                Decimal resultado = mediaValor / mediaDias;

                if (mediaValor > 0.00M || mediaDias > 0.00M)
                {
                    // Decimal.Round with no mode rounds halves to even, so 2.5 days shows as 2;
                    // the average date is the simulation date plus these rounded days.
                    _tela.MediaDiasVencimento = Decimal.Round(resultado).ToString();
                    _tela.MediaValorVencimento = mediaDias.ToString("#,##0.00");
                    _tela.DataMediaVencimentos = DateTime.Parse(_tela.DataSimulacao).AddDays(Convert.ToDouble(Decimal.Round(resultado))).ToString("dd/MM/yyyy");
                }
            }
        }

        /// <summary>
        /// Same weighting as for overdue items, but without Math.Abs, so a negative prazo lowers
        /// the average. Here mediaDias accumulates days × value and mediaValor the sum of values;
        /// (10, 200) and (40, 200) give 10000 / 400 = 25 days.
        /// </summary>
        public void CalculaMediaItensPagamento()
        {
            if (_mediaFinanceira != null)
            {
                if (_mediaFinanceira.ItensPagamento.Count == 0 || _mediaFinanceira.ItensPagamento == null)
                    return;

                Decimal mediaDias = 0;
                Decimal mediaValor = 0;
                foreach (IItemMediaFinanceira item in _mediaFinanceira.ItensPagamento)
                {
                    mediaDias = mediaDias + (item.Dias* item.Valor);
                    mediaValor = mediaValor + item.Valor;
                }

                Decimal resultado = mediaDias / mediaValor;

                if (mediaDias > 0.00M || mediaValor > 0.00M)
                {
                    _tela.MediaDiasPagamento = Decimal.Round(resultado).ToString();
                    _tela.MediaValorPagamento = mediaValor.ToString("#,##0.00");
                    _tela.DataMediaPagamentos = DateTime.Parse(_tela.DataSimulacao).AddDays(Convert.ToDouble(Decimal.Round(resultado))).ToString("dd/MM/yyyy");
                }
            }
        }

        /// <summary>
        /// Builds a new item from the entry fields; number, value, prazo and due date must parse or
        /// Parse throws, which is why ValidarDadosItensParaGrid exists for the first three.
        /// </summary>
        private IItemMediaFinanceira ToModel()
        {
            IItemMediaFinanceira itemMediaFinanceira = CriadorConceitosFinanceiro.CrieItemMediaFinanceira();
            itemMediaFinanceira.Numero = Int64.Parse(_tela.NumeroItem);
            itemMediaFinanceira.Descricao = _tela.DescricaoItem;
            itemMediaFinanceira.Valor = Decimal.Parse(_tela.ValorItem);
            itemMediaFinanceira.Dias = Int64.Parse(_tela.PrazoItem);
            itemMediaFinanceira.DataVencimento = DateTime.Parse(_tela.DataVencimentoItem);
            return itemMediaFinanceira;
        }

        /// <summary>
        /// Both radio checks are separate ifs, so the item goes to whichever list is selected. Only
        /// the list that changed has its averages recomputed before the interest.
        /// </summary>
        public void AdicionarItem()
        {
            if (!MensagemJuros())
                return;
            _itemMedia = ToModel();

            if (_tela.RadioBtnPagamentos)
            {
                _mediaFinanceira.ItensPagamento.Add(_itemMedia);
                _tela.ItensPagamento = _mediaFinanceira.ItensPagamento;
                _tela.RefreshDataSource();
                CalculaMediaItensPagamento();
                CalculaJuros();
                LimparCamposItens();
            }
            if (_tela.RadioBtnVencimentos)
            {
                _mediaFinanceira.ItensVencimento.Add(_itemMedia);
                _tela.ItensVencimento = _mediaFinanceira.ItensVencimento;
                _tela.RefreshDataSource();
                CalculaMediaItensVencimento();
                CalculaJuros();
                LimparCamposItens();
            }
        }

        /// <summary>
        /// Skipped while the due date still equals the simulation date, as LimparCamposItens leaves
        /// it. TimeSpan.Days keeps whole days only, so a time of day in DataSimulacao can shorten
        /// the count: from 10:00 on day 1 to midnight on day 31 gives 29.
        /// </summary>
        public void CalculaPrazoItem()
        {
            if (!_tela.DataVencimentoItem.Equals(_tela.DataSimulacao))
            {
                TimeSpan dias = Convert.ToDateTime(_tela.DataVencimentoItem).Subtract(Convert.ToDateTime(_tela.DataSimulacao));
                _tela.PrazoItem = Convert.ToString(dias.Days);
            }
        }

        /// <summary>
        /// Inverse of CalculaPrazoItem: due date = simulation date + prazo, written without a time
        /// part.
        /// </summary>
        public void CalculaVencimentoItem()
        {
            if (_tela.PrazoItem != "")
            {
                _tela.DataVencimentoItem = Convert.ToDateTime(_tela.DataSimulacao).AddDays(Convert.ToInt64(_tela.PrazoItem)).ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Fills the entry fields from the chosen item and keeps the reference for
        /// SalvarEdicaoDeItem; the due date field is left as it stands.
        /// </summary>
        public void ItemSelecionadoParaEdicao(IItemMediaFinanceira itemMedia)
        {
            _tela.NumeroItem = itemMedia.Numero.ToString();
            _tela.PrazoItem = itemMedia.Dias.ToString();
            _tela.DescricaoItem = itemMedia.Descricao;
            _tela.ValorItem = itemMedia.Valor.ToString();
            _itemEditado = itemMedia;
        }

        /// <summary>
        /// Edits the selected object in place; it is changed only if the list on the screen for the
        /// selected radio button contains it, as judged by Contains.
        /// </summary>
        public void SalvarEdicaoDeItem()
        {
            IItemMediaFinanceira itemMedia = CriadorConceitosFinanceiro.CrieItemMediaFinanceira();
            itemMedia = _itemEditado;
            if (_tela.RadioBtnVencimentos)
            {
                if(_tela.ItensVencimento.Contains(itemMedia))
                {
                    itemMedia.Numero = Int64.Parse(_tela.NumeroItem);
                    itemMedia.Descricao = _tela.DescricaoItem;
                    itemMedia.Valor = Decimal.Parse(_tela.ValorItem);
                    itemMedia.Dias = Int64.Parse(_tela.PrazoItem);
                    itemMedia.DataVencimento = DateTime.Parse(_tela.DataVencimentoItem);
                    // The aggregate fields are copied from the screen before RecalculaSimulacao
                    // runs below, so the item keeps the averages that were current before this
                    // edit.
                    itemMedia.MediaDias = Decimal.Parse(_tela.MediaDiasVencimento);
                    itemMedia.MediaVencimento = DateTime.Parse(_tela.DataMediaVencimentos);
                    itemMedia.ValorTotal = Decimal.Parse(_tela.MediaValorVencimento);
                    _tela.RefreshDataSource();
                }
            }
            if (_tela.RadioBtnPagamentos)
            {
                if (_tela.ItensPagamento.Contains(itemMedia))
                {
                    itemMedia.Numero = Int64.Parse(_tela.NumeroItem);
                    itemMedia.Descricao = _tela.DescricaoItem;
                    itemMedia.Valor = Decimal.Parse(_tela.ValorItem);
                    itemMedia.Dias = Int64.Parse(_tela.PrazoItem);
                    itemMedia.DataVencimento = DateTime.Parse(_tela.DataVencimentoItem);
                    itemMedia.MediaDias = Decimal.Parse(_tela.MediaDiasPagamento);
                    itemMedia.MediaVencimento = DateTime.Parse(_tela.DataMediaPagamentos);
                    itemMedia.ValorTotal = Decimal.Parse(_tela.MediaValorPagamento);
                    _tela.RefreshDataSource();
                }
            }
            LimparCamposItens();
            RecalculaSimulacao();
        }

        public void ItemSelecionadoParaRemocao(IItemMediaFinanceira itemMedia)
        {
            _itemGridCurrent = itemMedia;
        }

        /// <summary>
        /// Removes from the list object the screen returns and then gives the screen a new list
        /// built from it. The recalculation afterwards reads _mediaFinanceira's lists, not the
        /// screen's.
        /// </summary>
        public void RemoveItemGrid()
        {
            if(_itemGridCurrent == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rFavor selecione um item para ser removido.", EnumeradorTipoMensagem.INFORMATIVA);
            }
            else
            {
                IList<IItemMediaFinanceira> itens = new List<IItemMediaFinanceira>();
                if (_tela.RadioBtnVencimentos)
                {
                    itens = _tela.ItensVencimento;
                    itens.Remove(_itemGridCurrent);
                    _tela.ItensVencimento = new List<IItemMediaFinanceira>(itens);
                    _tela.RefreshDataSource();
                }
                if (_tela.RadioBtnPagamentos)
                {
                    itens = _tela.ItensPagamento;
                    itens.Remove(_itemGridCurrent);
                    _tela.ItensPagamento = new List<IItemMediaFinanceira>(itens);
                    _tela.RefreshDataSource();
                }
                RecalculaSimulacao();
            }
        }

        /// <summary>
        /// Returns false only when validation fails; after the facade call it still returns true,
        /// whether or not an identifier was assigned, and the outcome is reported only by message.
        /// </summary>
        public Boolean SavarSimulacao()
        {
            if (!ValidarDadosTela())
            {
                return false;
            }
            else if (!ValidarPagamentosVencimentos())
            {
                return false;
            }
            else
            {
                IMediaFinanceira mediaFinanceira = CriadorConceitosFinanceiro.CrieMediaFinanceira();
                IFachadaFinanceiro fachada = CriadorFachadaFinanceiro.Crie();
                mediaFinanceira = DadosSimulacao();
                fachada.SalveSimucaoMediaFinanceira(mediaFinanceira);
                // The identifier is read from the same object kept in _mediaFinanceira, because
                // DadosSimulacao returns that field.
                if(mediaFinanceira.Identificador>0)
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\n\n\n\n\n\r\n\r\n\r\n\rSimulação salva com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
                    _tela.IdentificadorSimulacao = mediaFinanceira.Identificador.ToString();
                    _tela.RadioBtnVencimentos = true;
                }
                else
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rProblema ao salvar simulação.", EnumeradorTipoMensagem.INFORMATIVA);
                }
                return true;
            }
        }

        /// <summary>
        /// Replaces the working model with the search result, which may be null;
        /// PreecheSimulacaoNaTela handles that case.
        /// </summary>
        public void ObtemDadosPesquisaSimulacao(IPesquisaSimulacaoMediaFinanceira telaPesquisa)
        {
            telaPesquisa.Apresentar();
            _mediaFinanceira = telaPesquisa.ObtemResultado();
        }

        private void PreecheSimulacaoNaTela()
        {
            if (_mediaFinanceira == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rNão existem resultados para esta pesquisa.", EnumeradorTipoMensagem.INFORMATIVA);
            }
            else
            {
                _tela.IdentificadorSimulacao = _mediaFinanceira.Identificador.ToString();
                // Written with the current culture's default date format, which later
                // DateTime.Parse calls read back in the same culture.
                _tela.DataSimulacao = _mediaFinanceira.DataSimualacaoMediaFinanceira.ToString();
                _tela.JurosSimulacao = _mediaFinanceira.Juros.ToString(CultureInfo.CurrentCulture);
                _tela.DescricaoSimulacao = _mediaFinanceira.Decricao;
                _tela.ItensPagamento = _mediaFinanceira.ItensPagamento;
                _tela.ItensVencimento = _mediaFinanceira.ItensVencimento;
            }
        }

        /// <summary>
        /// Both list averages are computed before the interest, because CalculaJuros parses the
        /// average fields they write.
        /// </summary>
        private void RecalculaSimulacao()
        {
            CalculaMediaItensPagamento();
            CalculaMediaItensVencimento();
            CalculaJuros();
        }

        private void ExclirSimulacao()
        {
            if(_mediaFinanceira == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rNenhuma simulação foi selecionada para exclusão.", EnumeradorTipoMensagem.INFORMATIVA);
            }
            else
            {
                IFachadaFinanceiro fachada = CriadorFachadaFinanceiro.Crie();
                fachada.ExcluaSimuladorMediaFinanceira(_mediaFinanceira);
                LimparTela();
            }
        }

        /// <summary>
        /// A simulation never saved (identifier 0) goes through the insert path without asking.
        /// Otherwise, after validation, any dialog result other than RESULTADO_NAO, including a
        /// null result, counts as confirmation.
        /// </summary>
        private void EditarSimulacao()
        {
            if(_mediaFinanceira.Identificador == 0)
            {
                SavarSimulacao();
            }
            else{
                if (!ValidarDadosTela())
                {
                    return;
                }
                else if (!ValidarPagamentosVencimentos())
                {
                    return;
                }
                else
                {
                    EnumeradorResultadoDialogo? ResultadoDialogo = GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rDeseja salvar alteração?", EnumeradorTipoMensagem.INTERROGATIVA);
                    if (!ResultadoDialogo.Equals(EnumeradorResultadoDialogo.RESULTADO_NAO))
                    {
                        IFachadaFinanceiro fachada = CriadorFachadaFinanceiro.Crie();
                        _mediaFinanceira = DadosSimulacao();

                        Boolean altereSimulacao = fachada.AltereSimuladorMediaFinanceira(_mediaFinanceira);
                        if(altereSimulacao)
                        {
                            GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rAlteração salva com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
                        }
                    }
                    else
                    {
                        _tela.AlteraEstadoGrid(false);
                    }
                }
            }
        }

        /// <summary>
        /// Clear empties the lists the screen returns in place rather than assigning new ones.
        /// </summary>
        private void LimparGrid()
        {
            _tela.ItensPagamento.Clear();
            _tela.ItensVencimento.Clear();
            _tela.RefreshDataSource();
        }

        public void LimparCamposItens()
        {
            _tela.NumeroItem = string.Empty;
            _tela.PrazoItem = string.Empty;
            _tela.ValorItem = string.Empty;
            _tela.DescricaoItem = string.Empty;
            _tela.DataVencimentoItem = _tela.DataSimulacao;
        }

        /// <summary>
        /// Nulls the model and resets every field to empty, except the simulation date, which
        /// becomes the current date and time and is then also copied into the item due date field.
        /// </summary>
        public void LimparTela()
        {
            _mediaFinanceira = null;
            _tela.IdentificadorSimulacao=string.Empty;
            _tela.DataSimulacao=DateTime.Now.ToString();
            _tela.JurosSimulacao=String.Empty;
            _tela.DescricaoSimulacao = string.Empty;
            _tela.JurosVisualizacao = string.Empty;
            _tela.TotalDiasSimulacao = string.Empty;
            _tela.ValorJurosAoDia=string.Empty;
            _tela.ValorJurosSimulacao = string.Empty;
            _tela.ValorTotalSimulacao=string.Empty;
            _tela.MediaDiasPagamento=string.Empty;
            _tela.MediaDiasVencimento=string.Empty;
            _tela.MediaValorPagamento=string.Empty;
            _tela.MediaValorVencimento=string.Empty;
            _tela.DataMediaPagamentos=string.Empty;
            _tela.DataMediaVencimentos=string.Empty;
            LimparCamposItens();
            LimparGrid();        
        }

        /// <summary>
        /// Guard used before adding items and before computing interest; only an empty string
        /// counts as missing.
        /// </summary>
        private Boolean MensagemJuros()
        {
            if (_tela.JurosSimulacao == string.Empty)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rFavor informar a taxa de juros.", EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            return true;
        }
        #endregion

        #region VALIDACOES
        /// <summary>
        /// Parses the displayed totals, so it must run after ValidarDadosTela has ensured both
        /// lists have items and the averages have been written; an empty field would make Parse
        /// throw.
        /// </summary>
        private Boolean ValidarPagamentosVencimentos()
        {
            if(Decimal.Parse(_tela.MediaValorPagamento) < Decimal.Parse(_tela.MediaValorVencimento))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\n\n\n\n\n\r\n\r\n\r\n\rO valor total dos documentos vencidos não pode ser superior ao total de pagamentos", EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects every missing piece before showing them together, so the user sees all problems
        /// at once.
        /// </summary>
        private Boolean ValidarDadosTela()
        {
            IList<String> inconsistencias = new List<String>();
            if (_tela.JurosSimulacao.Equals(String.Empty))
            {
                inconsistencias.Add("Juros não informado.");
            }
            if (_tela.ItensPagamento == null || _tela.ItensPagamento.Count == 0)
            {
                inconsistencias.Add("Nenhum documento para pagamento foi informado.");
            }
            if(_tela.ItensVencimento == null || _tela.ItensVencimento.Count == 0)
            {
                inconsistencias.Add("Nenhum documento vencido foi informado");
            }
            if (inconsistencias.Count > 0)
            {
                ExibirInconsistencias(inconsistencias);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks only for empty text; values that are present but not numeric still reach Parse in
        /// ToModel.
        /// </summary>
        public Boolean ValidarDadosItensParaGrid()
        {
            IList<String> inconsistencias = new List<String>();
            if (_tela.NumeroItem.Equals(String.Empty))
            {
                inconsistencias.Add("Número do documento não informado.");
            }
            if (_tela.PrazoItem.Equals(String.Empty))
            {
                inconsistencias.Add("Prazo não informado.");
            }
            if (_tela.ValorItem.Equals(String.Empty))
            {
                inconsistencias.Add("Valor do documento informado");
            }
            if (inconsistencias.Count > 0)
            {
                ExibirInconsistencias(inconsistencias);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Numbers the messages from 1, each on its own line, e.g. "1 - Juros não informado."
        /// followed by "2 - Nenhum documento…".
        /// </summary>
        public void ExibirInconsistencias(IList<String> inconsistencias)
        {
            String InconsitenciasStr = "";
            short I = 0;

            if (inconsistencias.Count > 0)
            {
                foreach (String Inconsistencia in inconsistencias)
                {
                    InconsitenciasStr += (I = (short)(I + 1)) + " - " + Inconsistencia + "\r\n";
                }
                InconsitenciasStr += "\r\n";
            }
            GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "As seguintes inconsistências foram encontradas:\r\n\r\n" + InconsitenciasStr, EnumeradorTipoMensagem.ADVERTENCIA);
        }
        #endregion

        /// <summary>
        /// Unlike DadosSimulacao this builds a new model object, but its item lists are still the
        /// screen's lists and their items are mutated. IdentificadorSimulacao must hold a number,
        /// so this only works once a simulation has been saved or loaded.
        /// </summary>
        public IMediaFinanceira ObtenhaDadosRelatorio()
        {
            IMediaFinanceira mediaFinanceira = CriadorConceitosFinanceiro.CrieMediaFinanceira();
            mediaFinanceira.Identificador = long.Parse(_tela.IdentificadorSimulacao);
            mediaFinanceira.Decricao = _tela.DescricaoSimulacao;
            mediaFinanceira.DataSimualacaoMediaFinanceira = DateTime.Parse(_tela.DataSimulacao);
            mediaFinanceira.Juros = decimal.Parse(_tela.JurosSimulacao);
            mediaFinanceira.JurosAoDia = decimal.Parse(_tela.ValorJurosAoDia);
            mediaFinanceira.JurosTotal = decimal.Parse(_tela.ValorJurosSimulacao);
            mediaFinanceira.Prazo = decimal.Parse(_tela.TotalDiasSimulacao);
            mediaFinanceira.ValorTotal = decimal.Parse(_tela.ValorTotalSimulacao);

            mediaFinanceira.ItensVencimento = (List<IItemMediaFinanceira>)_tela.ItensVencimento;
            foreach (var itemMediaFinanceira in mediaFinanceira.ItensVencimento)
            {
                itemMediaFinanceira.MediaDias = Decimal.Parse(_tela.MediaDiasVencimento);
                itemMediaFinanceira.MediaVencimento = DateTime.Parse(_tela.DataMediaVencimentos);
                itemMediaFinanceira.ValorTotal = Decimal.Parse(_tela.MediaValorVencimento);
            }

            mediaFinanceira.ItensPagamento = (List<IItemMediaFinanceira>)_tela.ItensPagamento;
            foreach (var itemMediaFinanceira in mediaFinanceira.ItensPagamento)
            {
                itemMediaFinanceira.MediaDias = Decimal.Parse(_tela.MediaDiasPagamento);
                itemMediaFinanceira.MediaVencimento = DateTime.Parse(_tela.DataMediaPagamentos);
                itemMediaFinanceira.ValorTotal = Decimal.Parse(_tela.MediaValorPagamento);
            }

            return mediaFinanceira;
        }
    }
}

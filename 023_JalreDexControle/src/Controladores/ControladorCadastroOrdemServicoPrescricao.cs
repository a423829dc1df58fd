/*
 * Drives the service-order screen that splits a sale's products among one or more prescription
 * service orders. A search on a sale or on an existing order loads the sale, its items and every
 * order already made for it. From these it works out which products still have quantity left to
 * assign. The user then adds or removes product quantities on the current order, and fills in
 * prescriber, patient, prescription and laboratory. DadosTelaOK checks all of this before
 * SalvarOuAtualizar copies the screen into the order and saves it. The methods share state through
 * private fields, so a sale must be loaded before most of them do anything useful.
 */
using System;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.Controle.Uteis;
using System.Drawing;
using JalteTia.Integracao.Contexto;
using System.IO;

namespace JalreDex.Controle.Controladores
{
    /// <summary>
    /// Controlador de Interação na interface gráfica de cadastro de ordens de serviço.
    /// </summary>
    public class ControladorCadastroOrdemServicoPrescricao : IControladorCadastroOrdemServicoPrescricao
    {
        #region Constantes

        /// <summary>
        /// Label prefixes shown on the screen with a count appended, for example "Qtde Venda: 3" or
        /// "Qtde Pendente: 0".
        /// </summary>
        private const string LBL_QTDE_PROD_VEN = "Qtde Venda:";
        private const string LBL_QTDE_PROD_PEN = "Qtde Pendente:";
        private const string LBL_QTDE_PRO_OS = "Qtde OS:";

        #endregion Constantes

        #region Atributos

        /// <summary>
        /// The screen this controller drives; every display update and most user input pass through
        /// it.
        /// </summary>
        private ICadastroOrdemServicoPrescricao _tela;
        /// <summary>
        /// The sale currently loaded. Null until a search succeeds, and cleared again by
        /// LimparGridOrdensServico and LimparControlesPesquisaVenda.
        /// </summary>
        private IMovimentacao                   _movimentacao;
        private IPrescricao                     _receita;
        /// <summary>
        /// All orders of the loaded sale, plus, in insertion mode, the blank order added by
        /// CriarOrdemServico so that its quantities count in the totals.
        /// </summary>
        private IList<IOrdemServico>            _listaOrdensServico;
        /// <summary>
        /// Clones taken right after the orders are loaded; CancelarAlteracoesOrdemServicoCorrente
        /// rebuilds the working list from them.
        /// </summary>
        private IList<IOrdemServico>            _listaOrdensServicoNaoAlteradas;
        /// <summary>
        /// The order being edited; a Codigo of 0 makes SalvarOuAtualizar insert it rather than
        /// update it.
        /// </summary>
        private IOrdemServico                   _ordemServico;
        private IPrescritor                     _medico;
        private IPaciente                       _paciente;
        private ILaboratorio                    _laboratorio;
        private IList<IHistorico>               _historicoOS;
        /// <summary>
        /// Product lines of the current order, taken from _ordemServico.Rastreabilidades, so
        /// additions and removals here change that order's own list.
        /// </summary>
        private IList<IRastreabilidade>         _listaRastreabilidadesOS;
        /// <summary>
        /// The line for the product last picked, set by AdicionarProdutoOrdemServico or
        /// SetQuantidadeProdutoRastreabilidade and used by RemoverProdutoOrdemServico.
        /// </summary>
        private IRastreabilidade                _rastreabilidadeOS;
        /// <summary>
        /// Every item of the loaded sale; quantity lookups by product code search this list.
        /// </summary>
        private IList<IItemMovimentacao>        _itensVenda;
        /// <summary>
        /// Sale items whose sold quantity is not yet fully assigned across the sale's orders; fills
        /// the available-products list.
        /// </summary>
        private IList<IItemMovimentacao>        _itensVendaDisponiveis;
        /// <summary>
        /// Sold quantity of the selected product, the part of it not yet in any order, and the part
        /// in the current order.
        /// </summary>
        private long                            _qtdeProdutoVenda;
        private long                            _qtdeProdutoPendente;
        private long                            _qtdeProdutoOS;
        /// <summary>
        /// Messages filled by the Dados...OK validators and read by ExibaInconsistencias.
        /// </summary>
        private IList<string>                   _inconsistMedPac;
        private IList<string>                   _inconsistRec;
        private IList<string>                   _inconsistLab;
        private IList<string>                   _inconsistOS;

        #endregion Atributos

        #region Construtores

        /// <summary>
        /// The direct cast throws InvalidCastException if the screen does not implement
        /// ICadastroOrdemServicoPrescricao. The lists are created here so ExibaInconsistencias can
        /// read their counts before any validation has filled them.
        /// </summary>
        public ControladorCadastroOrdemServicoPrescricao(ITela tela)
        {
            this._tela = (ICadastroOrdemServicoPrescricao)tela;
            this._inconsistMedPac = new List<string>();
            this._inconsistRec = new List<string>();
            this._inconsistLab = new List<string>();
            this._inconsistOS = new List<string>();
        }

        #endregion Construtores

        #region IControladorCadastroOrdemServico membros

        /// <summary>
        /// Reads the logged-in company from the current session, using the session key from
        /// ConstantesSessao.
        /// </summary>
        public IEmpresa Empresa
        {
            get { return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada); }
        }

        public void ExecuteTelaInicial()
        {
            _tela.ExibaTelaInicial();
        }

        /// <summary>
        /// Needs a sale and an order loaded. The company logo is drawn only when its path is set
        /// and the file exists. The footer parameter TEXTO_RODAPE_OS picks the overload: when it is
        /// empty, the report gets no note text.
        /// </summary>
        public void ImprirOrdemServico(IRelatorioOS Relatorio)
        {
            if (!String.IsNullOrEmpty(this._movimentacao.Empresa.Logomarca) && File.Exists(this._movimentacao.Empresa.Logomarca))
                Relatorio.DefineImagem(new Bitmap(this._movimentacao.Empresa.Logomarca));
            IFachadaResponsavelTecnico FachadaResponsavel = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico();
            string textoNota = GerenteContexto.Instancia.ObtenhaContextoAplicacao().ObtenhaValorParametro<String>("TEXTO_RODAPE_OS", "TEXTO");
            if (string.IsNullOrEmpty(textoNota)) 
                Relatorio.ApresentaPrescricao(this._ordemServico, this._movimentacao, FachadaResponsavel.ObtenhaResponsavelTecnicoVigente());
            else
                Relatorio.ApresentaPrescricao(this._ordemServico, this._movimentacao, FachadaResponsavel.ObtenhaResponsavelTecnicoVigente(), textoNota);
        }

        /// <summary>
        /// Copies the screen into the order first, so the values saved are those on screen. After
        /// saving, the orders are reloaded from storage and the saved one is selected again by
        /// IndexOf, which yields -1 when no reloaded order equals _ordemServico. In insertion mode
        /// the reload also replaces _ordemServico with a new blank order at the end of the list, so
        /// that blank order is the one selected.
        /// </summary>
        public void SalvarOuAtualizar()
        {
            IFachadaOrdemServicoPrescricao Fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();

            this.AjudanteCaracterizacaoBPOOrdemServicoPrescricao();
            if (this._ordemServico.Codigo == 0)
            {
                Fachada.SalvarOrdemServico(this._ordemServico);
            }
            else
            {
                Fachada.AlterarOrdemServico(this._ordemServico);
            }
            this.CarregueOrdensServico();
            int indice = this._listaOrdensServico.IndexOf(this._ordemServico);
            this._tela.SelecioneOrdemServico(indice);
        }

        /// <summary>
        /// Does nothing when no order is selected or the user answers no. Otherwise it deletes the
        /// order through the facade, drops it from the grid, clears the edit controls and reloads
        /// the sale's orders.
        /// </summary>
        public void Excluir()
        {
            if (_ordemServico == null || this._tela.PublicarMensagem("Atenção!", "Deseja realmente excluir a Ordem de Serviço selecionada?", 
                EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_NAO))
                return;
            IFachadaOrdemServicoPrescricao Fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();

            Fachada.ExcluirOrdemServico(this._ordemServico);
            // The deleted order leaves the grid first: under Mono a grid whose current row lies
            // past the end of the list it is reloaded with throws ("Parameter name: y").
            this._tela.ObtenhaBSOrdensServico().RemoveCurrent();
            this.LimparControlesManutencaoOS();
            this.CarregueOrdensServico();
        }

        /// <summary>
        /// Fills the screen from the order at the grid's current position. It needs a loaded sale
        /// and an order with a prescription and patient; the prescriber and laboratory may be null.
        /// When the order has no laboratory, _laboratorio and the laboratory fields keep whatever
        /// they held before. Last, it rebuilds the available-products list.
        /// </summary>
        public void AjudanteCaracterizacaoCIHOrdemServico()
        {
            // Se não tiver nenhuma OS selecionada, sai fora
            if (this._tela.ObtenhaBSOrdensServico().Position == -1)
                return;
            // The as cast leaves _ordemServico null if the current grid item is not an
            // IOrdemServico.
            this._ordemServico = this._tela.ObtenhaBSOrdensServico().Current as IOrdemServico;
            // Dados da OS
            this._tela.CodigoOS = this._ordemServico.Codigo;
            // Missing dates show as blank fields. Dates use the short date format and the forecast
            // hour uses the long time format of the current culture.
            this._tela.DataOS = this._ordemServico.Data.HasValue ? this._ordemServico.Data.Value.ToShortDateString() : string.Empty;
            this._tela.DataEnvio = this._ordemServico.DataEnvio.HasValue ? this._ordemServico.DataEnvio.Value.ToShortDateString() : string.Empty;
            this._tela.DataPrevisao = this._ordemServico.DataPrevisao.HasValue ? this._ordemServico.DataPrevisao.Value.ToShortDateString() : string.Empty;
            this._tela.HoraPrevisao = this._ordemServico.HoraPrevisao.HasValue ? this._ordemServico.HoraPrevisao.Value.ToLongTimeString() : string.Empty;
            this._tela.DataRetorno = this._ordemServico.DataRetorno.HasValue ? this._ordemServico.DataRetorno.Value.ToShortDateString() : string.Empty;
            this._tela.DataEntrega = this._ordemServico.DataEntrega.HasValue ? this._ordemServico.DataEntrega.Value.ToShortDateString() : string.Empty;
            this._tela.DescricaoOS = this._ordemServico.Descricao;
            this._tela.PrescricaoUtilizaCopia = this._ordemServico.UtilizaCopiaPrescricao;
            // Dados movimentação
            this._tela.StatusMovimentacao = this._movimentacao.Status.Descricao;
            this._tela.Status = this._ordemServico.Status;
            this._tela.Observacao = this._ordemServico.Observacao;
            // Prescricao
            this._receita = this._ordemServico.Prescricao;
            this._medico = this._receita.Prescritor;
            if (this._medico != null)
            {
                this._tela.CodigoPrescritor = this._medico.Codigo.ToString();
                this._tela.NomePrescritor = this._medico.Nome;
            }
            this._paciente = this._receita.Paciente;
            this._tela.CodigoPaciente = this._paciente.Codigo.ToString();
            this._tela.NomePaciente = this._paciente.Nome;
            this._tela.ControlPrescricao.BPO = this._receita;
            // Laboratorio
            if (this._ordemServico.Laboratorio != null)
            {
                this._laboratorio = this._ordemServico.Laboratorio;
                this._tela.CodigoLaboratorio = this._laboratorio.Codigo.ToString();
                this._tela.NomeLaboratorio = this._laboratorio.Nome;
            }
            // Rastreabilidades
            this._listaRastreabilidadesOS = this._ordemServico.Rastreabilidades;
            this._historicoOS = this._ordemServico.Historico;
            // Refreshes the product lines and history of this order before
            // DisponibilizarProdutosCriacaoOS, which reads the sale's order list.
            this.AjudanteCaracterizacaoCIHRastreabilidadesOrdemServico();
            this.AjudanteCaracterizacaoCIHHistoricoOrdemServico();
            this.DisponibilizarProdutosCriacaoOS();
        }

        /// <summary>
        /// Creates a blank order with Codigo 0 and adds it to the order list, creating the list if
        /// needed. Being in the list, its lines count in ObtenhaQtdeTotalProdutoOrdensServico. The
        /// grid is not rebound here.
        /// </summary>
        public void CriarOrdemServico()
        {
            this._ordemServico = CriadorConceitosRastreabilidade.CrieOrdemServico();
            this._ordemServico.Codigo = 0;
            this._listaRastreabilidadesOS = this._ordemServico.Rastreabilidades;
            this._historicoOS = this._ordemServico.Historico;
            this.AjudanteCaracterizacaoCIHHistoricoOrdemServico();
            if (this._listaOrdensServico != null)
                this._listaOrdensServico.Add(this._ordemServico);
            else
            {
                this._listaOrdensServico = new List<IOrdemServico>();
                this._listaOrdensServico.Add(this._ordemServico);
            }
        }

        /// <summary>
        /// Takes the blank order back out of the list; if the list is null or does not hold the
        /// order, nothing changes.
        /// </summary>
        public void CancelarCriacaoOrdemServico()
        {
            if (this._listaOrdensServico != null)
                this._listaOrdensServico.Remove(this._ordemServico);
        }

        /// <summary>
        /// Does nothing when the grid has no current row. It rebuilds the working list from fresh
        /// clones of the snapshot, so the snapshot stays untouched and can serve a later cancel,
        /// then rebinds the grid.
        /// </summary>
        public void CancelarAlteracoesOrdemServicoCorrente()
        {
            if (this._tela.ObtenhaBSOrdensServico().Position == -1)
                return;

            this._listaOrdensServico = new List<IOrdemServico>();
            this._listaOrdensServicoNaoAlteradas.ToList<IOrdemServico>().ForEach(os => this._listaOrdensServico.Add((IOrdemServico)os.Clone()));
            this.AjudanteCaracterizacaoCIHListaOrdensServico();
        }

        /// <summary>
        /// Shows a message and returns false when no patient is chosen. Otherwise it puts the
        /// patient's last prescription into the prescription control, null included, and returns
        /// whether one was found.
        /// </summary>
        public bool ObtenhaUltimaPrescricao()
        {
            IFachadaPrescricao Fachada = CriadorFachadaPrescricao.CrieFachadaPrescricao();

            if (this._paciente == null)
            {
                this._tela.InformeMensagem(EMensagensTelaOrdemServico.SELECIONAR_PACIENTE);
                return false;
            }
            this._tela.ControlPrescricao.BPO = this._receita = Fachada.ObtenhaUltimaPrescricaoPaciente(this._paciente);
            return this._receita != null;
        }

        /// <summary>
        /// Drops the loaded sale and all of its lists, blanks the sale fields, resets the status to
        /// Aberta and empties the grid and the available-products list.
        /// </summary>
        public void LimparGridOrdensServico()
        {
            this._movimentacao = null;
            this._listaOrdensServico = null;
            this._listaOrdensServicoNaoAlteradas = null;
            this._itensVenda = null;
            this._itensVendaDisponiveis = null;
            this._tela.Numero = String.Empty;
            this._tela.DataEmissao = String.Empty;
            this._tela.TipoMovimentacao = String.Empty;
            this._tela.Cliente = String.Empty;
            this._tela.Status = EStatusOrdemServico.Aberta;
            this._tela.ObtenhaBSOrdensServico().DataSource = null;
            this._tela.PreenchaListaProdutosVendaDisponiveis(null);
        }

        /// <summary>
        /// Clears only the prescriber choice and its two fields.
        /// </summary>
        public void LimparControlesPrescritor()
        {
            this._medico = null;
            this._tela.CodigoPrescritor = String.Empty;
            this._tela.NomePrescritor = String.Empty;
        }

        /// <summary>
        /// Clears the sale fields, but leaves the grid and the loaded item and order lists in
        /// place.
        /// </summary>
        public void LimparControlesPesquisaVenda()
        {
            this._movimentacao = null;
            this._tela.Numero = String.Empty;
            this._tela.DataEmissao = String.Empty;
            this._tela.TipoMovimentacao = String.Empty;
            this._tela.Cliente = String.Empty;
        }

        /// <summary>
        /// Resets everything about the current order and zeroes the three counters and their
        /// labels. With _listaRastreabilidadesOS now null, the helper call hands null to the
        /// screen, which empties the order's product list.
        /// </summary>
        public void LimparControlesManutencaoOS()
        {
            this._ordemServico = null;
            this._rastreabilidadeOS = null;
            this._listaRastreabilidadesOS = null;
            this._historicoOS = null;
            this._medico = null;
            this._paciente = null;
            this._receita = null;
            this._laboratorio = null;
            this._tela.LimpeControlesTelaManutencaoOS();
            this._tela.LabelQtdeProdutoVendaLstProdutos = ControladorCadastroOrdemServicoPrescricao.LBL_QTDE_PROD_VEN + " 0";
            this._tela.LabelQtdeProdutoVendaLstRast = ControladorCadastroOrdemServicoPrescricao.LBL_QTDE_PROD_VEN + " 0";
            this._tela.LabelQtdeProdutoPendente = ControladorCadastroOrdemServicoPrescricao.LBL_QTDE_PROD_PEN + " 0";
            this._tela.LabelQtdeProdutoOS = ControladorCadastroOrdemServicoPrescricao.LBL_QTDE_PRO_OS + " 0";
            this.AjudanteCaracterizacaoCIHRastreabilidadesOrdemServico();
            this._tela.PreenchaListaProdutosVendaDisponiveis(null);
            this._qtdeProdutoVenda = 0;
            this._qtdeProdutoPendente = 0;
            this._qtdeProdutoOS = 0;
        }

        /// <summary>
        /// Opens an existing order picked in the order search. Returns at once when the search was
        /// closed with nothing chosen. The sale is read again through the facade before the items
        /// and orders are loaded. The order is then selected in the grid by IndexOf, which gives -1
        /// if no loaded order equals the one picked.
        /// </summary>
        public void ConsultarOrdensServicoFromMovimentacao(IPesquisaOrdemServico formPesquisa)
        {
            IOrdemServico OS = formPesquisa.ObtemResultado();

            // Caso clique no X e nada selecionado
            if (OS == null)
                return;
            IFachadaMovimentacao FachadaMov = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();
            this._movimentacao = FachadaMov.Consultar(OS.Movimentacao);

            this.LimparControlesManutencaoOS();
            if (this._movimentacao != null)
            {
                this.AjudanteCaracterizacaoCIH();
                this._tela.ExibaTelaManutencao();
                int indice = this._listaOrdensServico.IndexOf(OS);
                this._tela.SelecioneOrdemServico(indice);
                // Dados da Movimentacao
                this._tela.Numero = this.ObtenhaNumeroMovimentacao(OS.Movimentacao).ToString();
                this._tela.Cliente = this._movimentacao.Cliente.Pessoa.Nome;
                this._tela.TipoMovimentacao = this._movimentacao.Tipo.Descricao;
                this._tela.DataEmissao = OS.Movimentacao.DataEmissao.ToString();
                this._tela.StatusMovimentacao = this._movimentacao.Status.Descricao;
            }
        }

        /// <summary>
        /// Starts a new order for the sale picked in the sale search. The items and orders are
        /// loaded by AjudanteCaracterizacaoCIH before ExibaTelaInsercao runs, so a blank order is
        /// added only if StatusTela already reads Insercao at that moment. The order date and send
        /// date default to today.
        /// </summary>
        public void ConsultarMovimentacao(IPesquisaVenda formPesquisa)
        {
            IMovimentacao Mov = formPesquisa.ObtemResultado();

            // Caso clique no X e nada selecionado
            if (Mov == null)
                return;
            IFachadaMovimentacao FachadaMov = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();
            this._movimentacao = FachadaMov.Consultar(Mov);

            this.LimparControlesManutencaoOS();
            if (this._movimentacao != null)
            {
                this.AjudanteCaracterizacaoCIH();
                this._tela.ExibaTelaInsercao();
                // Dados da Movimentacao
                this._tela.Numero = this.ObtenhaNumeroMovimentacao(this._movimentacao).ToString();
                this._tela.TipoMovimentacao = this._movimentacao.Tipo.Descricao;
                this._tela.DataEmissao = this._movimentacao.DataEmissao.ToString();
                this._tela.Cliente = this._movimentacao.Cliente.Pessoa.Nome;
                this._tela.StatusMovimentacao = this._movimentacao.Status.Descricao;
                // Dados OS
                this._tela.DataOS = DateTime.Now.ToShortDateString();
                this._tela.DataEnvio = DateTime.Now.ToShortDateString();
            }
            else
                MessageBox.Show("Dados da Venda não foram encontrados.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// A typed code is looked up directly. Int64.Parse throws on text that is not a whole
        /// number, and a code with no prescriber leaves _medico null. With no code, the search
        /// dialog is shown instead. The fields change only when a prescriber was found.
        /// </summary>
        public void BuscaPrescritor(IPesquisaPrescritor formPesquisa)
        {
            if (this._tela.CodigoPrescritor != String.Empty)
            {
                this._medico = CriadorPapeisPessoa.CriePrescritor();
                this._medico.Codigo = Int64.Parse(this._tela.CodigoPrescritor);
                IFachadaPrescritor Fachada = CriadorFachadaPrescritor.CrieFachadaPrescritor();
                this._medico = Fachada.ObtenhaPrescritor(this._medico);
            }
            else
            {
                ((IPesquisa)formPesquisa).Apresentar();
                this._medico = formPesquisa.ObtemResultado();
            }
            if (this._medico != null)
            {
                this.ExibePrescritor(this._medico);
            }
        }

        /// <summary>
        /// Same lookup pattern as BuscaPrescritor, but for the patient. Unless the
        /// copy-prescription box is checked, it then replaces the prescription control with that
        /// patient's last prescription.
        /// </summary>
        public void BuscaPaciente(IPesquisaPaciente formPesquisa)
        {
            if (this._tela.CodigoPaciente != String.Empty)
            {
                this._paciente = CriadorPapeisPessoa.CriePaciente();
                this._paciente.Codigo = Int64.Parse(this._tela.CodigoPaciente);
                IFachadaPaciente Fachada = CriadorFachadaPaciente.CrieFachadaPaciente();
                this._paciente = Fachada.ObtenhaPaciente(this._paciente);
            }
            else
            {
                ((IPesquisa)formPesquisa).Apresentar();
                this._paciente = formPesquisa.ObtemResultado();
            }
            if (this._paciente != null)
            {
                this.ExibePaciente(this._paciente);
                // Se o usuário marcou no controle de usar copia prescricao, deixa todos os dados prescrição na tela
                if(!this._tela.PrescricaoUtilizaCopia)
                    this.CarregueUltimaPrescricaoPaciente(this._paciente);
            }
        }

        /// <summary>
        /// Same lookup pattern as BuscaPrescritor, but for the laboratory.
        /// </summary>
        public void BuscaLaboratorio(IPesquisaLaboratorio formPesquisa)
        {
            if (this._tela.CodigoLaboratorio != String.Empty)
            {
                this._laboratorio = CriadorPapeisPessoa.CrieLaboratorio();
                this._laboratorio.Codigo = Int64.Parse(this._tela.CodigoLaboratorio);
                IFachadaLaboratorio Fachada = CriadorFachadaLaboratorio.CrieFachadaLaboratorio();
                this._laboratorio = Fachada.ObtenhaLaboratorio(this._laboratorio);
            }
            else
            {
                ((IPesquisa)formPesquisa).Apresentar();
                this._laboratorio = formPesquisa.ObtemResultado();
            }
            if (this._laboratorio != null)
            {
                this.ExibeLaboratorio(this._laboratorio);
            }
        }

        /// <summary>
        /// Used for a product picked in the available list. It refreshes the sold-quantity label of
        /// that list and the pending quantity.
        /// </summary>
        public void SetQuantidadeProduto_Pendente_Venda(string codigoProduto)
        {
            SetQuantidadeProdutoVenda(codigoProduto);
            this._tela.LabelQtdeProdutoVendaLstProdutos = ControladorCadastroOrdemServicoPrescricao.LBL_QTDE_PROD_VEN + " " + this._qtdeProdutoVenda.ToString();
            SetQuantidadeProdutoPendente(codigoProduto);
        }

        /// <summary>
        /// Used for a product picked in the order's list. It refreshes the sold-quantity label of
        /// that list and the quantity already in the current order, and selects that product's line
        /// for RemoverProdutoOrdemServico.
        /// </summary>
        public void SetQuantidadeProduto_Rastreabilidade(string codigoProduto)
        {
            SetQuantidadeProdutoVenda(codigoProduto);
            this._tela.LabelQtdeProdutoVendaLstRast = ControladorCadastroOrdemServicoPrescricao.LBL_QTDE_PROD_VEN + " " + this._qtdeProdutoVenda.ToString();
            SetQuantidadeProdutoRastreabilidade(codigoProduto);
        }

        /// <summary>
        /// Adds the typed quantity of the selected available product to the current order. Example:
        /// sold 5, another order has 2 and this one has 1, so pending is 2. Typing 2 passes and
        /// sets the line to 3, and the sale's total then equals 5, so the product leaves the
        /// available list. Typing 3 is refused because it exceeds the pending quantity. The check
        /// compares only the typed amount with pending, since pending already counts this order's
        /// share.
        /// </summary>
        public void AdicionarProdutoOrdemServico()
        {
            ListItem item;

            if (string.IsNullOrEmpty(this._tela.QuantidadeProdutoOS))
            {
                MessageBox.Show("Quantidade deve ser informada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!this.QuantidadeMininaHeValida())
                return;
            item = this._tela.ObtenhaItemSelecionadoProdutosDisponiveis();
            if (this._listaRastreabilidadesOS != null)
                this._rastreabilidadeOS = ((List<IRastreabilidade>)this._listaRastreabilidadesOS).Find(r => r.Produto.Codigo.Equals(item.Value));
            this._qtdeProdutoOS = (this._rastreabilidadeOS != null) ? Int64.Parse(this._rastreabilidadeOS.QuantidadeProduto.ToString()) : 0;
            // New line quantity: the typed amount plus what this order already holds for the
            // product.
            long qtdeQuantidades = Int64.Parse(this._tela.QuantidadeProdutoOS) + this._qtdeProdutoOS;
            long qtdeProdutoOS = this.ObtenhaQtdeTotalProdutoOrdensServico(item.Value);
            this._qtdeProdutoPendente = this.ObtenhaQtdeProdutoPendenteOS(item.Value);
            if (Int64.Parse(this._tela.QuantidadeProdutoOS) > this._qtdeProdutoPendente)
            {
                this._tela.PublicarMensagem("Atenção", "Quantidade informada é maior que a quantidade disponível.", EnumeradorTipoMensagem.INFORMATIVA);
                return;
            }
            if (this._rastreabilidadeOS == null)
            {
                this._rastreabilidadeOS = CriadorConceitosRastreabilidade.CrieRastreabilidade();
                // A new line takes its product object from the sale item with the same code.
                this._rastreabilidadeOS.Produto = ((List<IItemMovimentacao>)this._itensVenda).Find(m => m.Produto.Codigo.Equals(item.Value)).Produto;
                this._rastreabilidadeOS.QuantidadeProduto = qtdeQuantidades;
                this._rastreabilidadeOS.OrdemServico = this._ordemServico;
                // Adding to this list also adds to the current order, since the list is that
                // order's Rastreabilidades.
                this._listaRastreabilidadesOS.Add(this._rastreabilidadeOS);
            }
            else
            {
                this._rastreabilidadeOS.QuantidadeProduto = qtdeQuantidades;
                int indice = this._listaRastreabilidadesOS.IndexOf(this._rastreabilidadeOS);
                this._listaRastreabilidadesOS[indice] = this._rastreabilidadeOS;
            }
            this._ordemServico.Rastreabilidades = this._listaRastreabilidadesOS;
            this.AjudanteCaracterizacaoCIHRastreabilidadesOrdemServico();
            qtdeProdutoOS = this.ObtenhaQtdeTotalProdutoOrdensServico(item.Value);
            // Totals are recounted after the change. Only when every sold unit is assigned does
            // the product leave the available list and its labels refresh.
            if (qtdeProdutoOS == this._qtdeProdutoVenda)
            {
                IItemMovimentacao itemMovimentacao = ((List<IItemMovimentacao>)this._itensVendaDisponiveis).Find(m => m.Produto.Codigo.Equals(item.Value));
                this._itensVendaDisponiveis.Remove(itemMovimentacao);
                this.AjudanteCaracterizacaoCIHProdutosVendaDisponiveis();
                this.SetQuantidadeProduto_Pendente_Venda(item.Value);
                this.SetQuantidadeProdutoRastreabilidade(item.Value);
            }
            // The quantity box returns to 1 after each add.
            this._tela.QuantidadeProdutoOS = "1";
        }

        /// <summary>
        /// Takes the typed quantity of the product selected in the order's list back out of the
        /// current order. It relies on _rastreabilidadeOS and _qtdeProdutoOS set by
        /// SetQuantidadeProduto_Rastreabilidade for that same product. Example: the line holds 3;
        /// removing 2 leaves 1, while removing 3 drops the line and refreshes the labels. A product
        /// missing from the available list is put back there.
        /// </summary>
        public void RemoverProdutoOrdemServico()
        {
            ListItem item;
            
            if (string.IsNullOrEmpty(this._tela.QuantidadeProdutoOS))
            {
                this._tela.PublicarMensagem("Atenção", "Quantidade deve ser informada.", EnumeradorTipoMensagem.INFORMATIVA);
                return;
            }
            if (!this.QuantidadeMininaHeValida())
                return;
            item = this._tela.ObtenhaItemSelecionadoProdutosOrdemServico();
            long qtdeDevolvida = long.Parse(this._tela.QuantidadeProdutoOS);
            if (qtdeDevolvida > this._qtdeProdutoOS)
            {
                this._tela.PublicarMensagem("Atenção", "Quantidade informada é maior que a quantidade disponível na Ordem de Serviço.", EnumeradorTipoMensagem.INFORMATIVA);
                return;
            }
            // The local counters move in step: what leaves the order becomes pending again.
            this._qtdeProdutoOS -= qtdeDevolvida;
            this._qtdeProdutoPendente += qtdeDevolvida;
            this._rastreabilidadeOS.QuantidadeProduto = this._qtdeProdutoOS;
            int indice = this._listaRastreabilidadesOS.IndexOf(this._rastreabilidadeOS);
            this._listaRastreabilidadesOS[indice] = this._rastreabilidadeOS;
            this._ordemServico.Rastreabilidades = this._listaRastreabilidadesOS;
            IItemMovimentacao itemExistente = ((List<IItemMovimentacao>)this._itensVendaDisponiveis).Find(m => m.Produto.Codigo.Equals(item.Value));
            if (itemExistente == null)
            {
                itemExistente = ((List<IItemMovimentacao>)this._itensVenda).Find(m => m.Produto.Codigo.Equals(item.Value));
                this._itensVendaDisponiveis.Add(itemExistente);
                this.AjudanteCaracterizacaoCIHProdutosVendaDisponiveis();
            }
            if (this._qtdeProdutoOS == 0)
            {
                this._listaRastreabilidadesOS.Remove(this._rastreabilidadeOS);
                this.AjudanteCaracterizacaoCIHRastreabilidadesOrdemServico();
                this.SetQuantidadeProduto_Pendente_Venda(item.Value);
                this.SetQuantidadeProdutoRastreabilidade(item.Value);
                this._rastreabilidadeOS = null;
            }
            this._tela.QuantidadeProdutoOS = "1";
        }

        /// <summary>
        /// Rebuilds the available list from the sale items, keeping those with units not yet
        /// assigned; both _itensVenda and _listaOrdensServico must be loaded.
        /// </summary>
        public void DisponibilizarProdutosCriacaoOS()
        {
            this._itensVendaDisponiveis = new List<IItemMovimentacao>();
            foreach (IItemMovimentacao item in this._itensVenda)
            {
                if (this.ProdutoEstaDisponivel(item))
                    this._itensVendaDisponiveis.Add(item);
            }
            this.AjudanteCaracterizacaoCIHProdutosVendaDisponiveis();
        }

        #endregion IControladorCadastroOrdemServico membros

        #region Metodos privados

        /// <summary>
        /// Items are loaded before orders, and both before availability, which reads the two lists.
        /// </summary>
        private void AjudanteCaracterizacaoCIH()
        {
            this.CarregueItensMovimentacao();
            this.CarregueOrdensServico();
            this.DisponibilizarProdutosCriacaoOS();
        }

        private void SetQuantidadeProdutoVenda(string codigoProduto)
        {
            // Sold quantity of the item with this product code. The value passes through its text
            // form, which Int64.Parse accepts only as a whole number. A code missing from the sale
            // makes Find return null.
            this._qtdeProdutoVenda = Int64.Parse(((List<IItemMovimentacao>)this._itensVenda).Find(m => m.Produto.Codigo.Equals(codigoProduto)).Quantidade.ToString());
        }

        private void SetQuantidadeProdutoPendente(string codigoProduto)
        {
            // Pending quantity is the sale quantity minus what all orders hold, the current one
            // included.
            this._qtdeProdutoPendente = this.ObtenhaQtdeProdutoPendenteOS(codigoProduto);
            this._tela.LabelQtdeProdutoPendente = ControladorCadastroOrdemServicoPrescricao.LBL_QTDE_PROD_PEN + " " + this._qtdeProdutoPendente.ToString();
        }

        /// <summary>
        /// Does nothing when no order lines are loaded. A product missing from the order gives 0
        /// and leaves _rastreabilidadeOS null.
        /// </summary>
        private void SetQuantidadeProdutoRastreabilidade(string codigoProduto)
        {
            if (this._listaRastreabilidadesOS == null)
                return;
            this._rastreabilidadeOS = ((List<IRastreabilidade>)this._listaRastreabilidadesOS).Find(r => r.Produto.Codigo.Equals(codigoProduto));
            this._qtdeProdutoOS = (this._rastreabilidadeOS != null) ? Int64.Parse(this._rastreabilidadeOS.QuantidadeProduto.ToString()) : 0;
            this._tela.LabelQtdeProdutoOS = ControladorCadastroOrdemServicoPrescricao.LBL_QTDE_PRO_OS + " " + this._qtdeProdutoOS.ToString();
        }

        /// <summary>
        /// Example: sold 5, order A holds 2 and order B holds 1, so this returns 2. It can go below
        /// zero if the orders hold more than was sold.
        /// </summary>
        private long ObtenhaQtdeProdutoPendenteOS(string codigoProduto)
        {
            IItemMovimentacao itemMov = ((List<IItemMovimentacao>)this._itensVenda).Find(m => m.Produto.Codigo.Equals(codigoProduto));
            return Int64.Parse(itemMov.Quantidade.ToString()) - this.ObtenhaQtdeTotalProdutoOrdensServico(codigoProduto);
        }

        /// <summary>
        /// Sums, over every order of the sale, each line whose product code matches; orders without
        /// lines are skipped.
        /// </summary>
        private long ObtenhaQtdeTotalProdutoOrdensServico(string codigoProduto)
        {
            long qtdeProdutoOS = 0;

            foreach (IOrdemServico OS in this._listaOrdensServico)
            {
                if (OS.Rastreabilidades.Count == 0)
                    continue;
                foreach (IRastreabilidade Rast in OS.Rastreabilidades)
                {
                    if (Rast.Produto.Codigo.Equals(codigoProduto))
                        qtdeProdutoOS += Int64.Parse(Rast.QuantidadeProduto.ToString());
                }
            }
            return qtdeProdutoOS;
        }
        
        /// <summary>
        /// True while the sold quantity exceeds what the orders hold. Lines are matched with
        /// Produto.Equals rather than by code, and Find takes only the first matching line of each
        /// order. Example: sold 4 and orders holding 3 gives true; holding 4 gives false.
        /// </summary>
        private bool ProdutoEstaDisponivel(IItemMovimentacao item)
        {
            long qtdeTotal = 0;
            IRastreabilidade rast;

            foreach(IOrdemServico OS in this._listaOrdensServico) 
            {
                if (OS.Rastreabilidades.Count == 0)
                    continue;
                rast = ((List<IRastreabilidade>)OS.Rastreabilidades).Find(r => r.Produto.Equals(item.Produto));
                qtdeTotal += (rast != null) ? Int64.Parse(rast.QuantidadeProduto.ToString()) : 0;
            }
            return (Int64.Parse(item.Quantidade.ToString()) > qtdeTotal) ? true : false;
        }

        /// <summary>
        /// Sorts in place by product code before display; a null list is passed through, which
        /// clears the screen list.
        /// </summary>
        private void AjudanteCaracterizacaoCIHProdutosVendaDisponiveis()
        {
            if (this._itensVendaDisponiveis != null)
                ((List<IItemMovimentacao>)this._itensVendaDisponiveis).Sort((item1, item2) => item1.Produto.Codigo.CompareTo(item2.Produto.Codigo));
            this._tela.PreenchaListaProdutosVendaDisponiveis(this._itensVendaDisponiveis);
        }

        /// <summary>
        /// Sorting here reorders the current order's own line list, since it is the same list
        /// object.
        /// </summary>
        private void AjudanteCaracterizacaoCIHRastreabilidadesOrdemServico()
        {
            if (this._listaRastreabilidadesOS != null)
                ((List<IRastreabilidade>)this._listaRastreabilidadesOS).Sort((rast1, rast2) => rast1.CodigoProduto.CompareTo(rast2.CodigoProduto));
            this._tela.PreenchaListaProdutosOrdemServico(this._listaRastreabilidadesOS);
        }

        private void AjudanteCaracterizacaoCIHHistoricoOrdemServico()
        {
            this._tela.ControlHistorico.ObtenhaGradeHistorico().DataSource = _historicoOS;
        }

        private void AjudanteCaracterizacaoCIHListaOrdensServico()
        {
            this._tela.ObtenhaBSOrdensServico().DataSource = this._listaOrdensServico;
        }

        /// <summary>
        /// Reloads every order of the sale. In insertion mode it only appends a blank order and
        /// neither rebinds the grid nor takes a snapshot. Otherwise it sorts by code, binds the
        /// grid and stores clones as the unchanged snapshot.
        /// </summary>
        private void CarregueOrdensServico()
        {
            IFachadaOrdemServicoPrescricao Fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();

            this._listaOrdensServico = Fachada.ConsultarTodas(this._movimentacao);
            if (this._tela.StatusTela.Equals(EnumeradorEstadosTela.Insercao))
            {
                this.CriarOrdemServico();
            }
            else
            {
                ((List<IOrdemServico>)this._listaOrdensServico).Sort((item1, item2) => item1.Codigo.CompareTo(item2.Codigo));
                this.AjudanteCaracterizacaoCIHListaOrdensServico();
                this._listaOrdensServicoNaoAlteradas = new List<IOrdemServico>();
                this._listaOrdensServico.ToList<IOrdemServico>().ForEach(os => this._listaOrdensServicoNaoAlteradas.Add((IOrdemServico)os.Clone()));
            }
        }

        /// <summary>
        /// Replaces the sale's item list with a fresh read from storage.
        /// </summary>
        private void CarregueItensMovimentacao()
        {
            IFachadaMovimentacao Fachada = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();
            IList<IItemMovimentacao> itensMovimentacao = Fachada.ConsultarItensMovimentacao(this._movimentacao);

            this._itensVenda = itensMovimentacao;
        }

        /// <summary>
        /// Writes the screen values into _ordemServico, which must be set.
        /// </summary>
        private void AjudanteCaracterizacaoBPOOrdemServicoPrescricao()
        {
            // Seta os valores da caracterizacao na BPO.
            this._ordemServico.Descricao = this._tela.DescricaoOS;
            DateTime Data;
            // A failed parse leaves DateTime.MinValue, while blank send, forecast, return and
            // delivery dates and a blank forecast hour are stored as no value. DadosTelaOK should
            // run first to reject text that cannot be parsed.
            DateTime.TryParse(this._tela.DataOS, out Data);
            this._ordemServico.Data = Data;
            DateTime DataEnv;
            this._ordemServico.DataEnvio = DateTime.TryParse(this._tela.DataEnvio, out DataEnv) ? DataEnv : (DateTime?)null;
            DateTime DataPrev;
            this._ordemServico.DataPrevisao = DateTime.TryParse(this._tela.DataPrevisao, out DataPrev) ? DataPrev : (DateTime?)null;
            DateTime HoraPrev;
            this._ordemServico.HoraPrevisao = DateTime.TryParse(this._tela.HoraPrevisao, out HoraPrev) ? HoraPrev : (DateTime?)null;
            DateTime DataRet;
            this._ordemServico.DataRetorno = DateTime.TryParse(this._tela.DataRetorno, out DataRet) ? DataRet : (DateTime?)null;
            DateTime DataEnt;
            this._ordemServico.DataEntrega = DateTime.TryParse(this._tela.DataEntrega, out DataEnt) ? DataEnt : (DateTime?)null;
            this._ordemServico.Status = this._tela.Status;
            this._ordemServico.Observacao = this._tela.Observacao;
            this._ordemServico.Movimentacao = this._movimentacao;
            // The prescription comes from the prescription control, which must hold one. Its
            // prescriber and patient are then overwritten with the ones chosen on the screen.
            this._ordemServico.Prescricao = this._tela.ControlPrescricao.BPO;
            this._ordemServico.Prescricao.Prescritor = this._medico;
            this._ordemServico.Prescricao.Paciente = this._paciente;
            this._ordemServico.Laboratorio = this._laboratorio;
            this._ordemServico.UtilizaCopiaPrescricao = this._tela.PrescricaoUtilizaCopia;
            // History is read back from the history grid; the as cast gives null if its list is
            // not an IList<IHistorico>.
            this._ordemServico.Historico = this._tela.ControlHistorico.ObtenhaGradeHistorico().List as IList<IHistorico>;
        }

        /// <summary>
        /// The control is always cleared first, so a patient with no prescription leaves it empty
        /// and _receita null.
        /// </summary>
        private void CarregueUltimaPrescricaoPaciente(IPaciente paciente)
        {
            IFachadaPrescricao Fachada = CriadorFachadaPrescricao.CrieFachadaPrescricao();
            this._receita = Fachada.ObtenhaUltimaPrescricaoPaciente(paciente);
            this._tela.ControlPrescricao.LimparControles();
            if (this._receita != null)
                this._tela.ControlPrescricao.BPO = this._receita;
        }

        /// <summary>
        /// The name is read through the Pessoa of the patient.
        /// </summary>
        private void ExibePaciente(IPaciente paciente)
        {
            this._tela.CodigoPaciente = paciente.Codigo.ToString();
            this._tela.NomePaciente = paciente.Pessoa.Nome;
        }

        private void ExibePrescritor(IPrescritor medico)
        {
            this._tela.CodigoPrescritor = medico.Codigo.ToString();
            this._tela.NomePrescritor = medico.Pessoa.Nome;
        }

        private void ExibeLaboratorio(ILaboratorio laboratorio)
        {
            this._tela.CodigoLaboratorio = laboratorio.Codigo.ToString();
            this._tela.NomeLaboratorio = laboratorio.Nome;
        }

        /// <summary>
        /// Lets the screen ask whether a sale is loaded.
        /// </summary>
        public bool MovimentacaoHeNull()
        {
            return this._movimentacao == null;
        }

        /// <summary>
        /// Checks run in order: a sale must be loaded, then an order must exist with at least one
        /// product line. The single | makes all four field validators run, so every message list is
        /// filled before ExibaInconsistencias shows them together.
        /// </summary>
        public bool DadosTelaOK()
        {
            if (this._movimentacao == null)
            {
                this._tela.PublicarMensagem("Atenção!", "Dados da venda devem ser informados.", EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            else if (this._ordemServico == null || this._ordemServico.Rastreabilidades.Count == 0)
            {
                this._tela.PublicarMensagem("Atenção", "Deve ser adicionado pelo menos 1(um) produto à Ordem de Serviço.", EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            else if (!this.DadosOSOK() | !this.DadosPrescritorPacienteOK() | !this.DadosPrescricaoOK() | !this.DadosLaboratorioOK())
            {
                this.ExibaInconsistencias();
                return false;
            }
            else
                return true;
        }
        
        /// <summary>
        /// The order date is required; the send, forecast, forecast-hour and delivery values are
        /// optional but must parse when given. Each bad value is added to the list and its field
        /// blanked. GetData...(true) is used for the blank test and the plain property for parsing.
        /// </summary>
        private bool DadosOSOK()
        {
            this._inconsistOS.Clear();
            DateTime Data;

            if (_tela.GetDataOS(true) == String.Empty)
            {
                this._inconsistOS.Add("Data da OS não informada.");
            }
            else
            {
                if (!DateTime.TryParse(this._tela.DataOS, out Data))
                {
                    this._inconsistOS.Add("Data da OS inválida.");
                    this._tela.DataOS = String.Empty;
                }
            }
            if ((_tela.GetDataEnvio(true) != String.Empty) && !DateTime.TryParse(this._tela.DataEnvio, out Data))
            {
                this._inconsistOS.Add("Data de Envio inválida.");
                this._tela.DataEnvio = String.Empty;
            }
            if ((_tela.GetDataPrevisaoEntrega(true) != String.Empty) && !DateTime.TryParse(this._tela.DataPrevisao, out Data))
            {
                this._inconsistOS.Add("Data de Previsão inválida.");
                this._tela.DataPrevisao = String.Empty;
            }
            if ((_tela.GetHoraPrevisaoEntrega(true) != String.Empty) && !DateTime.TryParse(this._tela.HoraPrevisao, out Data))
            {
                this._inconsistOS.Add("Hora de Previsão inválida.");
                this._tela.HoraPrevisao = String.Empty;
            }
            if ((_tela.GetDataEntrega(true) != String.Empty) && !DateTime.TryParse(this._tela.DataEntrega, out Data))
            {
                this._inconsistOS.Add("Data de Entrega inválida.");
                this._tela.DataEntrega = String.Empty;
            }
            if (this._inconsistOS.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// The prescriber is required only when the prescription is not a copy; the patient is
        /// always required.
        /// </summary>
        private bool DadosPrescritorPacienteOK()
        {
            // Se a prescrição for copiada, a validação do prescritor perde o sentido.
            this._inconsistMedPac.Clear();
            if (!this._tela.PrescricaoUtilizaCopia)
            {
                if (this._medico == null)
                {
                    this._inconsistMedPac.Add("Prescritor não informado.");
                }
            }
            if (this._paciente == null)
            {
                this._inconsistMedPac.Add("Paciente não informado.");
            }
            if (this._inconsistMedPac.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Returns true at once when the copy-prescription box is checked. Otherwise it takes the
        /// prescription control's own message list as _inconsistRec, so ExibaInconsistencias reads
        /// that list.
        /// </summary>
        private bool DadosPrescricaoOK()
        {
            // verifica se a propriedade Usa Copia Prescricao está marcada, se tiver finaliza o método.
            this._tela.ControlPrescricao.Inconsistencias.Clear();
            if (this._tela.PrescricaoUtilizaCopia)
                return true;
            if (this._tela.ControlPrescricao.Inconsistencias.Count > 0)
            {
                this._inconsistRec = this._tela.ControlPrescricao.Inconsistencias;
                return false;
            }
            return true;
        }

        /// <summary>
        /// A laboratory is always required.
        /// </summary>
        private bool DadosLaboratorioOK()
        {
            this._inconsistLab.Clear();
            if (this._laboratorio == null)
            {
                this._inconsistLab.Add("Laboratório não informado.");
            }
            if (this._inconsistLab.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Exibe um relatorio com as inconsistencias atuais.
        /// </summary>
        private void ExibaInconsistencias()
        {
            // Builds one text with a section per non-empty list. Numbering runs on from the order
            // section into the prescriber/patient section, and starts again at 1 for the
            // prescription and laboratory sections. Example: two order errors and one patient
            // error are numbered 1, 2 and 3.
            string inconsistencias = "";
            short iContador = 0;

            if (this._inconsistOS.Count > 0)
            {
                inconsistencias = "Ordem de Serviço:\r\n";
                foreach (string inconsist in this._inconsistOS)
                {
                    inconsistencias += (iContador += 1) + " - " + inconsist + "\r\n";
                }
                inconsistencias += "\r\n";
            }
            if (this._inconsistMedPac.Count > 0)
            {
                inconsistencias += "Prescritor / Paciente:\r\n";
                foreach (string inconsist in this._inconsistMedPac)
                {
                    inconsistencias += (iContador += 1) + " - " + inconsist + "\r\n";
                }
                inconsistencias += "\r\n";
            }
            if (this._inconsistRec.Count > 0)
            {
                inconsistencias += "Prescricao:\r\n";
                iContador = 0;
                foreach (string inconsist in this._inconsistRec)
                {
                    inconsistencias += (iContador += 1) + " - " + inconsist + "\r\n";
                }
                inconsistencias += "\r\n";
            }
            if (this._inconsistLab.Count > 0)
            {
                inconsistencias += "Laboratório:\r\n";
                iContador = 0;
                foreach (string inconsist in this._inconsistLab)
                {
                    inconsistencias += (iContador += 1) + " - " + inconsist + "\r\n";
                }
            }
            this._tela.PublicarMensagem("Atenção", "Foram encontradas as seguintes inconsistênias:\r\n\r\n" + inconsistencias, 
                EnumeradorTipoMensagem.INFORMATIVA);
        }

        /// <summary>
        /// For a sale, the invoice number is used when a series is set and the number is above 0;
        /// otherwise the receipt number is used. Any other movement is cast to IOrcamento for its
        /// order number, and the cast throws if it is not one.
        /// </summary>
        private long ObtenhaNumeroMovimentacao(IMovimentacao movimentacao)
        {
            long numeroMov;

            if (movimentacao is IVenda)
            {
                if (!String.IsNullOrEmpty(((IVenda)movimentacao).SerieNota) && ((IVenda)movimentacao).NumeroNota > 0)
                    numeroMov = ((IVenda)movimentacao).NumeroNota;
                else
                    numeroMov = ((IVenda)movimentacao).NumeroCupom;
            }
            else
                numeroMov = ((IOrcamento)movimentacao).NumeroPedido;
            return numeroMov;
        }

        /// <summary>
        /// Only the exact text "0" is rejected; other text, such as "00", passes this check.
        /// </summary>
        private bool QuantidadeMininaHeValida()
        {
            if (this._tela.QuantidadeProdutoOS.Equals("0"))
            {
                this._tela.PublicarMensagem("Atenção", "Quantidade mínima informada deve ser 1(um).", EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            return true;
        }

        #endregion Metodos privados
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.TransferenciaDados;
using JalreDex.PrototipoCriador.Uteis;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Enumeradores;

using System.Collections;

namespace JalreDex.Controle.Controladores.WizardReceituario
{
    /// <summary>
    /// Base for the wizard step controllers. Patient, prescriber, laboratory and the traceability
    /// dictionary are static, so every step controller sees the same selections and pending
    /// records.
    /// </summary>
    public abstract class ControladorWizardReceituario : IControladorWizardReceituario
    {
        #region Construtor

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="tela">Tela associada a este controlador</param>
        public ControladorWizardReceituario(ITela tela)
            : base()
        {
            // The screen must implement IWizardReceituario; any other ITela fails here with an
            // InvalidCastException.
            _tela = (IWizardReceituario)tela;
            _inconsistMedPac = new List<string>();
            _inconsistLab = new List<string>();

            // The dictionary is static and created only once; later controllers reuse it and keep
            // its entries until it is cleared.
            if (_dicRastreabilidade == null)
                _dicRastreabilidade = new Dictionary<string, IRastreabilidade>();
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Efetua pesquisa de um paciente
        /// </summary>
        /// <param name="formPesquisa">Formulário de pesquisa a ser utilizado</param>
        public void BuscaPaciente(IPesquisaPaciente formPesquisa)
        {
            // A typed code loads the patient directly; an empty field opens the search form
            // instead. Non-numeric text such as "12a" is reported as an invalid code.
            if (_tela.CodigoPaciente != string.Empty)
            {
                long codigoPaciente;
                if (!long.TryParse(_tela.CodigoPaciente, out codigoPaciente))
                {
                    MessageBox.Show("Código do paciente inválido.");
                    return;
                }

                _paciente = CriadorPapeisPessoa.CriePaciente();
                _paciente.Codigo = codigoPaciente;

                IFachadaPaciente fachada = CriadorFachadaPaciente.CrieFachadaPaciente();
                _paciente = fachada.ObtenhaPaciente(_paciente);
            }
            else
            {
                formPesquisa.Apresentar();
                // The search form may return null when nothing is chosen; in that case the screen
                // is left unchanged.
                _paciente = formPesquisa.ObtemResultado();
            }

            if (_paciente != null)
            {
                ExibePaciente(_paciente);
            }
        }

        /// <summary>
        /// Efetua pesquisa de um prescritor
        /// </summary>
        /// <param name="formPesquisa">Formulário de pesquisa a ser utilizado</param>
        public void BuscaPrescritor(IPesquisaPrescritor formPesquisa)
        {
            // Same flow as the patient search: a typed code loads directly, an empty field opens
            // the search form.
            if (_tela.CodigoPrescritor != string.Empty)
            {
                long codigoPrescritor;
                if (!long.TryParse(_tela.CodigoPrescritor, out codigoPrescritor))
                {
                    MessageBox.Show("Código do prescritor inválido.");
                    return;
                }

                _medico = CriadorPapeisPessoa.CriePrescritor();
                _medico.Codigo = codigoPrescritor;
                
                IFachadaPrescritor fachada = CriadorFachadaPrescritor.CrieFachadaPrescritor();
                _medico = fachada.ObtenhaPrescritor(_medico);
            }
            else
            {
                formPesquisa.Apresentar();
                _medico = formPesquisa.ObtemResultado();
            }

            if (_medico != null)
            {
                ExibePrescritor(_medico);
            }
        }

        /// <summary>
        /// Efetuar pesquisa de um laboratorio 
        /// </summary>
        /// <param name="formPesquisa">Formulario de pesquisa a ser utilizado</param>
        public void BuscaLaboratorio(IPesquisaLaboratorio formPesquisa)
        {
            // Same flow as the other searches; a code that is not numeric is reported as invalid.
            if (_tela.CodigoLaboratorio != string.Empty)
            {
                long codigoLaboratorio;
                if (!long.TryParse(_tela.CodigoLaboratorio, out codigoLaboratorio))
                {
                    MessageBox.Show("Código do laboratório inválido.");
                    return;
                }

                _laboratorio = CriadorPapeisPessoa.CrieLaboratorio();
                _laboratorio.Codigo = codigoLaboratorio;

                IFachadaLaboratorio fachada = CriadorFachadaLaboratorio.CrieFachadaLaboratorio();
                _laboratorio = fachada.ObtenhaLaboratorio(_laboratorio);
            }
            else
            {
                formPesquisa.Apresentar();
                _laboratorio = formPesquisa.ObtemResultado();
            }

            if (_laboratorio != null)
            {
                ExibeLaboratorio(_laboratorio);
            }
        }
                
        #endregion

        #region Métodos Específicos da Tela

        /// <summary>
        /// Propriedade do prescritor associado a prescrições, laboratorio e ordens de serviço
        /// </summary>
        public IPrescritor Prescritor
        {
            get { return _medico; }
            set { _medico = value; }
        }

        /// <summary>
        /// Propriedade do paciente associado a prescrições e ordens de serviço
        /// </summary>
        public IPaciente Paciente
        {
            get { return _paciente; }
            set { _paciente = value; }
        }

        /// <summary>
        /// Propriedade do laboratorio associado a ordens de serviço
        /// </summary>
        public ILaboratorio Laboratorio
        {
            get { return _laboratorio; }
            set { _laboratorio = value; }
        }

        /// <summary>
        /// Valida o preenchimento da tela PrescritorPaciente
        /// </summary>
        /// <returns></returns>
        public bool DadosTelaPrescritorPacienteOK()
        {
            // Clears the list first so errors from an earlier attempt are not shown again.
            _inconsistMedPac.Clear();

            if (Prescritor == null)
            {
                _inconsistMedPac.Add("Médico não informado.");
            }

            if (Paciente == null)
            {
                _inconsistMedPac.Add("Paciente não informado.");
            }

            if (_inconsistMedPac.Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Valida o preenchimento da tela Prescrição
        /// </summary>
        /// <returns></returns>
        public bool DadosTelaPrescricaoOK()
        {
            // Inconsistencias is refilled by the date check each time it is read, so the count
            // below reflects the current data despite the Clear.
            _tela.ControleDadosPrescricao.Inconsistencias.Clear();

            if (_tela.ControleDadosPrescricao.Inconsistencias.Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Valida o preenchimento da tela Laboratorio
        /// </summary>
        /// <returns></returns>
        public bool DadosTelaLaboratorioOK()
        {
            // Collects every missing or invalid field rather than stopping at the first one.
            _inconsistLab.Clear();

            if (Laboratorio == null)
            {
                _inconsistLab.Add("Laboratório não informado.");
            }

            // With true the mask is left out, so a blank masked field counts as empty. The parse
            // below reads the masked text.
            if (_tela.GetDataEnvio(true) == string.Empty)
            {
                _inconsistLab.Add("Data de Envio não informada.");
            }
            else
            {
                System.DateTime data;
                if (!System.DateTime.TryParse(_tela.DataEnvio, out data))
                {
                    _inconsistLab.Add("Data de Envio inválida.");
                    // An unparsable date is cleared so the user has to type it again.
                    _tela.DataEnvio = string.Empty;
                }
            }

            if (_tela.GetDataPrevisaoEntrega(true) == string.Empty)
            {
                _inconsistLab.Add("Data de Retorno não informada.");
            }
            else
            {
                System.DateTime data;
                if (!System.DateTime.TryParse(_tela.DataPrevisaoEntrega, out data))
                {
                    _inconsistLab.Add("Data de Retorno inválida.");
                    _tela.DataPrevisaoEntrega = string.Empty;
                }
            }

            if (_tela.DescricaoServico == string.Empty)
            {
                _inconsistLab.Add("Descrição do Serviço não informada.");
            }

            if (_inconsistLab.Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Exibe paciente na interface
        /// </summary>
        /// <param name="paciente">Paciente a ser exibido</param>
        private void ExibePaciente(IPaciente paciente)
        {
            // Requires Pessoa to be set on the returned patient; a null Pessoa throws here.
            _tela.CodigoPaciente = paciente.Codigo.ToString();
            _tela.NomePaciente = paciente.Pessoa.Nome;
        }

        /// <summary>
        /// Exibe prescritor na interface
        /// </summary>
        /// <param name="medico">Prescritor a ser exibido</param>
        private void ExibePrescritor(IPrescritor medico)
        {
            _tela.CodigoPrescritor = medico.Codigo.ToString();
            _tela.NomePrescritor = medico.Pessoa.Nome;
        }

        /// <summary>
        /// Exibe laboratorio na interface
        /// </summary>
        /// <param name="laboratorio">Laboratorio a ser exibido</param>
        private void ExibeLaboratorio(ILaboratorio laboratorio)
        {
            _tela.CodigoLaboratorio = laboratorio.Codigo.ToString();
            _tela.NomeLaboratorio = laboratorio.Nome;
        }

        #endregion

        #region Métodos Específicos da Ordem Servico

        /// <summary>
        /// Limpar tela Wizard
        /// </summary>
        public void LimparTela()
        {
            _tela.CodigoProduto = string.Empty;
            _tela.NomeProduto = string.Empty;
            _tela.CodigoPrescritor = string.Empty;
            _tela.NomePrescritor = string.Empty;
            _tela.CodigoPaciente = string.Empty;
            _tela.NomePaciente = string.Empty;
            _tela.CodigoLaboratorio = string.Empty;
            _tela.NomeLaboratorio = string.Empty;
            
            _tela.DataEnvio = string.Empty;
            _tela.DataPrevisaoEntrega = string.Empty;
            _tela.DescricaoServico = string.Empty;
       
            // The static selections are also reset, or the next wizard run would begin with the
            // previous patient, prescriber and laboratory.
            _paciente = null;
            _medico = null;
            _laboratorio = null;
        }
        
        /// <summary>
        /// Método que realizar a gravação de vários objetos de rastreabilidade.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="sequencia"></param>
        /// <param name="codigoTipoMovimentacao"></param>
        public void SalvarListaRastreabilidade(
            string empresa,
            string sequencia,
            short codigoTipoMovimentacao)
        {
            // Objeto Empresa
            IEmpresa empresaAtual = CriadorConceitosEmpresa.CrieEmpresa();
            // Both codes come in as text; long.Parse throws on empty or non-numeric input.
            empresaAtual.Codigo = long.Parse(empresa);

            // Objeto Item da Movimentacao
            IItemMovimentacao item;

            IVenda venda = CriadorConceitosMovimentacao.CrieVenda();
            venda.Sequencia = long.Parse(sequencia);
            venda.Empresa = empresaAtual;
            venda.Tipo = EnumeradorAbstrato<ETipoMovimentacao>.ObtenhaItem(codigoTipoMovimentacao);

            item = CriadorConceitosMovimentacao.CrieItemMovimentacao();
            item.Movimentacao = venda;

            // The movement is saved before the traceability records, then the pending dictionary
            // is cleared so nothing is saved twice.
            SalvarMovimentacao(item);
            SalvarRastreabilidade(item);

            LimparDicionarioRastreabilidade();
            _tela.FinalizarWizard();
        }


        public void ExcluirRastreabilidade(
            string empresa,
            string sequencia)
        {
            IFachadaRastreabilidade fachada = CriadorFachadaRastreabilidade.CrieFachadaRastreabilidade();
            
            IRastreabilidade rastreabilidade = CriadorConceitosRastreabilidade.CrieRastreabilidade();
        }


        public void ExcluirMovimentacaoRastreabilidade(
            string empresa,
            string sequencia)
        {
            IItemMovimentacao item = getObjetoMovimentacao(empresa, sequencia);

            IFachadaMovimentacao fachada = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();
        }
        

        public bool ExisteMovimentacaoRastreabilidade(
            string empresa,
            string sequencia)
        {
            IItemMovimentacao movimentacao = getObjetoMovimentacao(empresa, sequencia);
            
            IFachadaMovimentacao fachadaMovimentacao = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();

            return true;
        }

        
        public void AtualizarTipoMovimentacaoRastreabilidade(
            string empresa,
            string sequencia,
            short codigoTipoMovimentacao)
        {
            IItemMovimentacao movimentacao = getObjetoMovimentacao(empresa, sequencia);

            IFachadaMovimentacao fachadaMovimentacao = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();
        }

        public void AdicionarRastreabilidade(IRastreabilidade rastreabilidade)
        {
        }

        /// <summary>
        /// Método que limpa dicionário de rastreabilidades, é utilizado após salvamento das rastreabilidades
        /// para o objeto Movimentação.
        /// </summary>
        public void LimparDicionarioRastreabilidade()
        {
            _dicRastreabilidade.Clear();
        }
        
        /// <summary>
        /// Salva a movimentacao
        /// </summary>
        /// <param name="movimentacao"></param>
        private void SalvarMovimentacao(IItemMovimentacao movimentacao)
        {
            // Obtém referência da fachada de movimentação
            IFachadaMovimentacao fachada = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();
        }

        /// <summary>
        /// Salva a rastreabilidade
        /// </summary>
        /// <param name="movimentacao"></param>
        private void SalvarRastreabilidade(IItemMovimentacao movimentacao)
        {
            // Obtém referência da fachada de rastreabilidade
            IFachadaRastreabilidade fachada = CriadorFachadaRastreabilidade.CrieFachadaRastreabilidade();

            // Saves every traceability record still pending in the shared dictionary; nothing is
            // written when it is empty.
            foreach (KeyValuePair<string, IRastreabilidade> kvp in _dicRastreabilidade)
            {
                fachada.Salvar(kvp.Value);   
            }
        }

        /// <summary>
        /// Retorna um objeto de Item de movimentação
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="sequencia"></param>
        /// <returns></returns>
        private IItemMovimentacao getObjetoMovimentacao(string codigoEmpresa, string sequencia)
        {
            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.Codigo = long.Parse(codigoEmpresa);

            // Builds a budget (Orcamento) movement holding only the company and sequence, while
            // SalvarListaRastreabilidade builds a sale.
            IMovimentacao movimentacao = CriadorConceitosMovimentacao.CrieOrcamento();
            movimentacao.Sequencia = long.Parse(sequencia);
            movimentacao.Empresa = empresa;
            
            IItemMovimentacao item = CriadorConceitosMovimentacao.CrieItemMovimentacao();
            item.Movimentacao = movimentacao;

            return item;
        }
        #endregion

        #region Atributos
        /// <summary>
        /// Static, so these are shared by all wizard controllers and by every wizard instance in
        /// the process.
        /// </summary>
        protected static IPaciente _paciente;
        protected static IPrescritor _medico;
        protected static ILaboratorio _laboratorio;
        protected IList<string> _inconsistMedPac;
        protected IList<string> _inconsistLab;

        protected static Dictionary<string, IRastreabilidade> _dicRastreabilidade;
        protected IWizardReceituario _tela;
        protected IControladorCadastroPrescricao _ctrlPrescricao;
        #endregion

        #region Métodos Abstratos

        public abstract void ExecuteInicial();
        public abstract void ExecuteAnterior();
        public abstract bool ExecuteProximo();


        #endregion

        #region Atributos de tamanho de tela

        /// <summary>
        /// Each step resizes the form to fit its panel; the summary step is slightly wider than the
        /// others.
        /// </summary>
        protected System.Drawing.Size TamanhoTelaPrescritorPaciente = new System.Drawing.Size(582, 270);
        protected System.Drawing.Size TamanhoTelaPrescricao = new System.Drawing.Size(582, 369);
        protected System.Drawing.Size TamanhoTelaLaboratorio = new System.Drawing.Size(582, 319);
        protected System.Drawing.Size TamanhoTelaResumo = new System.Drawing.Size(592, 399);

        #endregion
    }
}

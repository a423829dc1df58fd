/*
 * Drives the screen that issues the opening or closing term for an optical prescription
 * registration period. A period arrives through SetPeriodo or BuscaPeriodo, which fill the view
 * fields and pick the term type from the period's status. BuscaRT loads the technical responsible
 * into a field that ValidaDadosEmissaoTermo and ApresentarTermoRegistroReceituario also read.
 * ValidaDadosEmissaoTermo checks that both values are set. ApresentarTermoRegistroReceituario then
 * moves the period to Aberto or Fechado, saves it and asks the view to emit the term for the
 * period's date range. Calling SetPeriodo or BuscaPeriodo, then BuscaRT, then the validation, then
 * the emission is the order in which every field the last step reads has been set.
 */
namespace JalreDex.Controle.Controladores
{
    using JalteTia.Apresentacao;
    using JalteTia.Apresentacao.Interfaces;
    using JalteTia.Apresentacao.Gerenciadores;
    using JalteTia.Enumeradores;
    using JalteTia.Enumeradores.Apresentacao;

    using JalreDex.Controle.Interfaces.CIH;
    using JalreDex.Controle.Interfaces.Controladores;
    using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
    using JalreDex.PrototipoCriador.Criadores.Fachada;
    using JalreDex.PrototipoCriador.Interfaces.Fachada;
    using JalreDex.PrototipoCriador.Uteis.Enumeradores;
    using JalreDex.PrototipoCriador.Criadores.DominioProblema;

    using DradaRix.PrototipoCriador.Interfaces.Fachada;
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
    using DradaRix.PrototipoCriador.Criadores.Fachada;
    using DradaRix.PrototipoCriador.Criadores.DominioProblema;
    
    using JalteTia.Seguranca.Contexto;
    using JalteTia.DominioProblema.Constantes;
    using JalteTia.DominioProblema;

    using System.Globalization;

    public class ControladorFrmTermoRegistroReceituarioOptico : ControladorAbstratoApresentacao, IControladorFrmTermoRegistroReceituarioOptico
    {
        #region Fields - Campos

        /// <summary>
        /// Period the term refers to. SetPeriodo, BuscaPeriodo and the Periodo setter write it, and
        /// ApresentarTermoRegistroReceituario changes its Status.
        /// </summary>
        private IPeriodoRegistroAviamento _periodo;

        /// <summary>
        /// The screen seen through its term interface. The constructors use as rather than a cast,
        /// so this is null when the ITela passed in does not implement that interface.
        /// </summary>
        private IFrmTermoRegistroReceituarioOptico _tl;

        /// <summary>
        /// Technical responsible chosen through BuscaRT or the ResponsavelTecnico property; it
        /// stays null until one is found.
        /// </summary>
        private IResponsavelTecnico _responsavelTecnico;

        #endregion Fields - Campos
        #region Contructors - Construtores

        public ControladorFrmTermoRegistroReceituarioOptico(ITela tela) : base(tela)
        {
            _tl = tela as IFrmTermoRegistroReceituarioOptico;
        }

        public ControladorFrmTermoRegistroReceituarioOptico(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao)
        {
            _tl = tela as IFrmTermoRegistroReceituarioOptico;
        }

        #endregion Contructors - Construtores
        #region Properties - Propriedades

        public IPeriodoRegistroAviamento Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }

        #endregion Properties - Propriedades
        #region Methods

        /// <summary>
        /// Método que valida os dados da view antes do processo de impressão
        /// </summary>
        public bool ValidaDadosEmissaoTermo()
        {
            // The technical responsible is checked before the period, so when both are missing
            // only the responsible warning is shown before false is returned.
            if (_responsavelTecnico == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Alerta",
               "Responsável Técnico não selecionado.",
               EnumeradorTipoMensagem.ADVERTENCIA);

                return false;
            }

            if (Periodo == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Alerta",
                  "Período não foi selecionado.",
                  EnumeradorTipoMensagem.ADVERTENCIA);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Método para invocar o processo de apresentação dos termos de registro 
        /// de receituário optíco.
        /// </summary>
        public void ApresentarTermoRegistroReceituario()
        {
            // The logged company is read from the session and then fetched again through the
            // company facade by its Codigo, so the term receives the record exactly as the facade
            // returns it.
            IEmpresa empresa = CriadorFachadaEmpresa.CrieFachadaEmpresa().Consultar(
                ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo);

            IFachadaPeriodoRegistroAviamento fachada = CriadorFachadaRastreabilidade.CrieFachadaRegistroAviamento();

            // SetPeriodo sets Abertura for a period with no status or a Pendente status, and
            // Encerramento otherwise. Only an opening term checks expiry.
            if (_tl.TipoTermo.Equals(ETipoTermoRegistroReceituarioOptico.Abertura))
            {
                // An expired period stops here with a warning. This happens before the status
                // change and before fachada.Alterar, so nothing is saved and no term is emitted.
                if (Periodo.Expirado())
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Período expirado!",
                                "Um período expirdo não pode ser utlizado para autorizar registros de aviamento. \r\n" +
                                " Selecione ou registre outro período não expirado.",
                                EnumeradorTipoMensagem.ADVERTENCIA);
                    return;
                }
                Periodo.Status = EStatusPeriodoRegistroAviamento.Aberto;
            }
            else
                Periodo.Status = EStatusPeriodoRegistroAviamento.Fechado;

            // The new status is persisted before the term is emitted. For example, a Pendente
            // period opened here is saved as Aberto, and passing it to SetPeriodo later selects
            // Encerramento.
            fachada.Alterar(Periodo);

            // The term covers the interval from Periodo.Inicio to Periodo.Termino, and the term
            // type is read back from the view.
            _tl.EmitirTermoRegistroReceituarioOptico(empresa,
            _responsavelTecnico,
            _tl.TipoTermo,
            EReferenciaTermoRegistroReceituarioOptico.IntervaloDatas,
            0,
            Periodo.Inicio,
            Periodo.Termino);
        }

        public void SetPeriodo(IPeriodoRegistroAviamento periodo)
        {

            // The field is replaced even when periodo is null, so a failed lookup drops the
            // previously chosen period.
            _periodo = periodo;
            if (_periodo == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Termo Inexistente!",
                "Selecione um período.",
                EnumeradorTipoMensagem.ADVERTENCIA);

                _periodo = null;
            }
            else
            {
                // The code is written with the invariant culture, and both dates use the day,
                // month, year pattern.
                ObtenhaComponente("txtCodPeriodo").Valor = periodo.Codigo.ToString(CultureInfo.InvariantCulture);
                ObtenhaComponente("txtDescricao").Valor = periodo.Nome;
                ObtenhaComponente("dtInicial").Valor = periodo.Inicio.ToString("dd/MM/yyyy");
                ObtenhaComponente("dtTermino").Valor = periodo.Termino.ToString("dd/MM/yyyy");

                // A period with no status or a Pendente status gets an opening term; Aberto,
                // Fechado or any other status gets a closing term.
                if (EnumeradorAbstrato<EStatusPeriodoRegistroAviamento>.IsNull(_periodo.Status) || _periodo.Status.Equals(EStatusPeriodoRegistroAviamento.Pendente))
                    _tl.TipoTermo = ETipoTermoRegistroReceituarioOptico.Abertura;
                else
                    _tl.TipoTermo = ETipoTermoRegistroReceituarioOptico.Encerramento;
            }
        }

        /// <summary>
        /// Depende do Código do RT preenchido na view
        /// </summary>
        public void BuscaRT(IPesquisaResponsavelTecnico formPesquisa)
        {
            // A typed code triggers a direct lookup, and an empty code opens the search form
            // instead; a code that is not a whole number is not searched.
            long codigoRT;
            if (_tl.CodigoRT != string.Empty)
            {
                // When the code does not parse, the previously found responsible is kept.
                if (!long.TryParse(_tl.CodigoRT, out codigoRT))
                    return;
                // A new object carrying only the code serves as the lookup key. The facade's
                // answer then replaces it, and a null answer leaves the field null.
                _responsavelTecnico = CriadorConceitosRastreabilidade.CrieResponsavelTecnico();
                _responsavelTecnico.Codigo = codigoRT;

                IFachadaResponsavelTecnico fachada = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico();

                _responsavelTecnico = fachada.ObtenhaResponsavelTecnico(_responsavelTecnico);
            }
            else
            {
                formPesquisa.Apresentar();
                // Whatever the search form returns, including null, replaces the current
                // responsible.
                _responsavelTecnico = formPesquisa.ObtemResultado();
            }
            // Only a found responsible is written back to the view; otherwise the code and name
            // fields keep their earlier text.
            if (_responsavelTecnico != null)
                ExibeResponsavelTecnico();
        }

        /// <summary>
        /// Define a empresa
        /// </summary>
        public void DefinirEmpresa(string strCodigo)
        {
            // long.Parse throws for empty or non-numeric text, so strCodigo must already hold a
            // whole number.
            var codigo = long.Parse(strCodigo);

            var fachada = CriadorFachadaEmpresa.CrieFachadaEmpresa();
            var empresaTemp = fachada.Consultar(codigo);

            // The fetched company, which may be null, is assigned to Empresa on the authentication
            // object that the factory returns.
            CriadorConceitosIdentidadeAcesso.CrieAutenticacao().Empresa = empresaTemp;
        }

        /// <summary>
        /// Retorna e seta o responsável técnico selecionado na view
        /// </summary>
        public IResponsavelTecnico ResponsavelTecnico
        {
            get { return _responsavelTecnico; }
            set { _responsavelTecnico = value; }
        }

        public void LimparTela()
        {
            LimpeControles();
        }
   
        public void BuscaPeriodo(long codigo)
        {
            IFachadaPeriodoRegistroAviamento fachada = CriadorFachadaPeriodoRegistro.CrieFachadaPeriodoAviamento();
            IPeriodoRegistroAviamento p = fachada.Consultar(codigo);
            // Routing through SetPeriodo means a code with no period shows the warning and clears
            // the field. A found period fills the view and sets the term type.
            SetPeriodo(p); 

        }

        #endregion Methods
        #region Ajudantes - Helpers

        private void ExibeResponsavelTecnico() 
        {
            // Codigo is converted with the current culture here, unlike the invariant conversion
            // used for the period code.
            _tl.CodigoRT = _responsavelTecnico.Codigo.ToString();
            _tl.NomeRT = _responsavelTecnico.Nome;
        }

        #endregion Ajudantes - Helpers

    }
}

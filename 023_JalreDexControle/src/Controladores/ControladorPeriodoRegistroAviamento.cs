/*
 * Manages creating, editing, saving and deleting dispatch registration periods on a panel that
 * lists all registered periods in a grid. Each constructor loads every registered period into the
 * grid. The current period lives in one field shared by the CRUD overrides, the view helpers and
 * the PeriodoRegistroAviamento property. Form values flow into the period through
 * AjudantePreenchimentoModel before each save or change, and flow back out through
 * AjudanteExposicaoView. Editar and Alterar refuse closed periods, and after each save, change or
 * delete the grid's list is updated.
 */
namespace JalreDex.Controle.Controladores
{
	using JalteTia.Apresentacao;
    using JalteTia.Apresentacao.Gerenciadores;
	using JalteTia.Apresentacao.Interfaces;
    using JalteTia.Enumeradores.Apresentacao;

    using JalreDex.Controle.Interfaces.CIH;
	using JalreDex.Controle.Interfaces.Controladores;
	using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
	using JalreDex.PrototipoCriador.Criadores.Fachada;
	using JalreDex.PrototipoCriador.Interfaces.Fachada;
	using JalreDex.PrototipoCriador.Uteis.Enumeradores;
	using JalreDex.PrototipoCriador.Criadores.DominioProblema;

    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
    using DradaRix.PrototipoCriador.Interfaces.Fachada;
    using DradaRix.PrototipoCriador.Criadores.DominioProblema;
    using DradaRix.PrototipoCriador.Criadores.Fachada;

    using JalteTia.Seguranca.Contexto;
    using JalteTia.DominioProblema.Constantes;
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public class ControladorPeriodoRegistroAviamento : ControladorAbstratoApresentacao, IControladorPeriodoRegistroAviamento
    {
        #region Fields - Campos

        /// <summary>
        /// The current period. Novo and the PeriodoRegistroAviamento setter set it, and Salvar
        /// replaces it with the object the facade returns.
        /// </summary>
        private IPeriodoRegistroAviamento _periodo;
        #endregion Fields - Campos

        #region Construtores

        public ControladorPeriodoRegistroAviamento(ITela tela) : base(tela)
		{
            IniciarUtilizacao();
        }

        private void IniciarUtilizacao()
        {
            // The grid starts with every period the facade reports as registered.
            var fachada = ObtenhaFachadaPeriodoRegistroAviamento();
            (_tela as IPainelPeriodoRegistroAviamento).ObtenhaGrade = fachada.ObtenhaTodosPeriodosRegistrados();
        }

        public ControladorPeriodoRegistroAviamento(ITela tela, bool ehControladorPadrao) : base(tela, ehControladorPadrao)
		{
            IniciarUtilizacao();
        }

		#endregion Construtores

		#region Métodos

		public override void Novo()
		{
			base.Novo();
            
            // A new period starts as Pendente, which makes the term screen's SetPeriodo choose an
            // opening term for it.
            _periodo = CriadorConceitosRastreabilidade.CriePeriodoRegistroAviamento();
            _periodo.Status = EStatusPeriodoRegistroAviamento.Pendente;
        }

        public override void Editar()
		{
            // For a Fechado period, editing stops with a warning before base.Editar runs.
            if (_periodo.Status.Equals(EStatusPeriodoRegistroAviamento.Fechado))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Período fechado!",
                                "Um período fechado não pode ser editado.",
                                EnumeradorTipoMensagem.ADVERTENCIA);
                return;
            }
            base.Editar();
        }
		
        public override void Alterar()
		{
            // A Fechado period is not saved. The view is refilled from the unchanged period, which
            // replaces what was typed.
            if (_periodo.Status.Equals(EStatusPeriodoRegistroAviamento.Fechado))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Período fechado!",
                                "Um período fechado não pode ser editado.",
                                EnumeradorTipoMensagem.ADVERTENCIA);
                
                AjudanteExposicaoView();
            }
            else
            {
                var fachada = ObtenhaFachadaPeriodoRegistroAviamento();
                AjudantePreenchimentoModel();
                
                fachada.Alterar(_periodo);
                // The period is changed in place: its list is handed to the grid again, which
                // then shows it as saved.
                (_tela as IPainelPeriodoRegistroAviamento).ObtenhaGrade = (_tela as IPainelPeriodoRegistroAviamento).ObtenhaGrade;
                base.Alterar();
            }
        }

        public override void Excluir()
		{
            // base.Excluir runs before the facade delete. The period is then removed from the
            // grid's own list in place.
            base.Excluir();
            IFachadaPeriodoRegistroAviamento fachada = ObtenhaFachadaPeriodoRegistroAviamento();
            
            fachada.Excluir(_periodo);

            (_tela as IPainelPeriodoRegistroAviamento).ObtenhaGrade.Remove(_periodo);
        }

        public override void Cancelar()
		{
            base.Cancelar();
        }

        public override void Pesquisar()
		{
            base.Pesquisar();
            AjudanteExposicaoView();
        }

        public override void Salvar()
		{
            // Form values are copied in after base.Salvar and before the facade call. The object
            // the facade returns replaces the field and is the one added to the grid.
            base.Salvar();
            IFachadaPeriodoRegistroAviamento fachada = ObtenhaFachadaPeriodoRegistroAviamento();
            AjudantePreenchimentoModel();

            _periodo = fachada.Salvar(_periodo);

            // A new list is built from the grid's items plus the saved period and then assigned,
            // so the grid receives a different list object from the one it had.
            IList<IPeriodoRegistroAviamento> tds = new List<IPeriodoRegistroAviamento>((_tela as IPainelPeriodoRegistroAviamento).ObtenhaGrade);
            tds.Add(_periodo);
            (_tela as IPainelPeriodoRegistroAviamento).ObtenhaGrade = tds;
        }

        #endregion Métodos
		
		#region Ajudantes - Helpers

        #region Model

		private void AjudantePreenchimentoModel()
		{
            string valorCodigo = ObtenhaComponente("txtCodigo").Valor;
            // An empty code, as on a period made by Novo, leaves Codigo untouched.
            if (!string.IsNullOrEmpty(valorCodigo))
                _periodo.Codigo = long.Parse(ObtenhaComponente("txtCodigo").Valor);

            // DateTime.Parse uses the current culture and throws on empty or unreadable text.
            _periodo.Inicio = DateTime.Parse(ObtenhaComponente("txtDataInicio").Valor);
            _periodo.Termino = DateTime.Parse(ObtenhaComponente("txtDataTermino").Valor);
            _periodo.Nome = ObtenhaComponente("txtDescricao").Valor;
            // Every fill ties the period to the company logged in the session.
            _periodo.Empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                           ConstantesSessao.ObtenhaInstancia().EmpresaLogada);
        }

        public override void AlterarCondicaoEdicao(bool valor)
        {
            base.AlterarCondicaoEdicao(valor);
        }

		#endregion Model		

        #endregion Ajudantes - Helpers

        #region Helpers

        public IPeriodoRegistroAviamento PeriodoRegistroAviamento 
        {
            get { return _periodo; }
            set 
            {
                // Setting the period also refreshes the form, unless the new value is null.
                _periodo = value;
                AjudanteExposicaoView();
            }
        }

        private void AjudanteExposicaoView()
        {
            // A null period leaves the form as it is.
            if (_periodo == null)
                return;
            ObtenhaComponente("txtCodigo").Valor = _periodo.Codigo.ToString(CultureInfo.InvariantCulture);
            ObtenhaComponente("txtDataInicio").Valor = _periodo.Inicio.ToString("dd/MM/yyyy");
            ObtenhaComponente("txtDataTermino").Valor = _periodo.Termino.ToString("dd/MM/yyyy");
            ObtenhaComponente("txtDescricao").Valor = _periodo.Nome;
            // The status is shown by its ToString text.
            ObtenhaComponente("txtSituacao").Valor = _periodo.Status.ToString();
        }

        #endregion Helpers
        
        private IFachadaPeriodoRegistroAviamento ObtenhaFachadaPeriodoRegistroAviamento()
        {
            return CriadorFachadaRastreabilidade.CrieFachadaRegistroAviamento();
        }
    }
}

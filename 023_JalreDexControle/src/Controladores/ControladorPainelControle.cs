/*
 * Edits the single control panel record that holds the configuration for optical dispatch report
 * generation. The one-argument constructor loads that record by its type. It then copies each
 * item's value into the screen component whose name equals the item's identifier. Salvar and
 * Alterar work in the other direction: they rebuild the record's description, type and four items
 * from the screen before calling the facade. The report location path is stored with backslashes
 * turned into hyphens, and the hyphens are turned back into backslashes when the path is shown.
 */
namespace JalreDex.Controle.Controladores
{
	using JalteTia.Apresentacao;
	using JalteTia.Apresentacao.Interfaces;

	using JalreDex.Controle.Interfaces.Controladores;
	
	using DradaRix.PrototipoCriador.Uteis.Enumeradores;
	using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
	using JalreDex.PrototipoCriador.Interfaces.Fachada;
	using JalreDex.PrototipoCriador.Criadores.Fachada;
	using JalreDex.PrototipoCriador.Uteis.Enumeradores;
	using JalreDex.PrototipoCriador.Criadores.DominioProblema;

	using System;

    public class ControladorPainelControle : ControladorAbstratoApresentacao, IControladorPainelControle
	{
	    #region Fields - Campos

        /// <summary>
        /// The record being edited. After the two-argument constructor it stays null until Novo
        /// runs, and Novo replaces it with a fresh record.
        /// </summary>
        private IRegistroPainelControle registro;

        #endregion Fields - Campos

        #region Construtores

        public ControladorPainelControle(ITela tela) : base(tela)
		{
			// Only this constructor loads the record and fills the view.
			CarregarRegistro();
        }

        public ControladorPainelControle(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao)
		{
        }

        #endregion Construtores

        #region Métodos

        public override void Novo()
		{
            registro = CriadorConceitosConfiguracao.CrieRegistroPainelControle();
        }

        public override void Editar()
		{
        }
		
        public override void Alterar()
		{
            var fachada = ObtenhaFachadaPainelControle();
            // The model is refreshed from the view before the facade call, so the values saved are
            // the ones on screen.
            AjudantePreenchimentoModel();

            fachada.Alterar(registro);
        }

        public override void Excluir()
		{
            IFachadaPainelControle fachada = ObtenhaFachadaPainelControle();
            fachada.Excluir(registro);
        }

        public override void Cancelar()
		{
        }

        public override void Pesquisar()
		{
        }

        public override void Salvar()
		{
            IFachadaPainelControle fachada = ObtenhaFachadaPainelControle();
            AjudantePreenchimentoModel();
            
            fachada.Salvar(registro);
		}

		#endregion Métodos
		
		#region Ajudantes - Helpers

        #region Model

		private void CarregarRegistro() 
		{
            IFachadaPainelControle fachada = ObtenhaFachadaPainelControle();
            registro = fachada.Obtenha(ETipoRegistroPainelControle.ConfiguracaoAviamentoOtico);
            AjudanteExposicaoView();
		}	

        private void AjudanteAtualizacaoModel()
        {
            foreach (IItemRegistroPainelControle item in registro.ItensRegistro.Values)
            {
                item.Valor = ObtenhaComponente(item.Identificador).Valor;
            }
        }

        #endregion Model

        #endregion Ajudantes - Helpers

        #region Helpers

        private void AdicioneItemRegistro(string descricao, string identificador,ETipoDado tipoDado,AplicarTratamento tratameto)
        {
            IItemRegistroPainelControle item;

            // Items are keyed by component identifier, so repeated saves update the same four
            // items instead of adding duplicates.
            if (registro.ItensRegistro.Keys.Contains(identificador))
                item = registro.ItensRegistro[identificador];
            else
            {
                item = CriadorConceitosConfiguracao.CrieItemRegistroPainelControle();
                registro.ItensRegistro.Add(identificador, item);
            }
            
            item.Registro = registro;
            item.Descricao = descricao;
            item.Identificador = identificador;
            // A null treatment stores the component text unchanged. TratadorPath is passed only
            // for the location field.
            item.Valor = tratameto == null ? ObtenhaComponente(identificador).Valor : tratameto(ObtenhaComponente(identificador).Valor);
            item.TipoValor = tipoDado;
        }

        /// <summary>
        /// Método de tratamento do path de localização da geração do relatório
        /// </summary>
        /// <remarks>
        /// Implementado pela incompatibilidade de tratar path que 
        /// é armazenado nas configurações.
        /// </remarks>
        private string TratadorPath(string parh)
        {
            // Example: C:\Relatorios\Mensal is stored as C:-Relatorios-Mensal.
            return parh.Replace("\\", "-");
        }

        private void AjudantePreenchimentoModel()
        {
            registro.Descricao = "Configuração Periodicidade Geração Relatório Aviamento";
            registro.TipoRegistro = ETipoRegistroPainelControle.ConfiguracaoAviamentoOtico;
            AdicioneItemRegistro("Periodicidade", "cbxPeriodo", ETipoDado.ENUMERADOR, null);
            AdicioneItemRegistro("Notificar Geração do Relatório", "ckbNotificacao", ETipoDado.LOGICO, null);
            AdicioneItemRegistro("Forma de Geração do Documento", "ckbGeracaoManual", ETipoDado.LOGICO, null);
            AdicioneItemRegistro("Localização da Geração do Relatório", "txtLocalizacao", ETipoDado.TEXTO, TratadorPath);
        }

        private void AjudanteExposicaoView()
        {
            // A null record from the facade leaves the view untouched.
            if (registro != null)
            {
                // Each stored item is written to the component named by its identifier. For
                // txtLocalizacao, hyphens become backslashes again, so C:-Relatorios is shown as
                // C:\Relatorios.
                foreach (IItemRegistroPainelControle item in registro.ItensRegistro.Values)
                    ObtenhaComponente(item.Identificador).Valor = item.Identificador != "txtLocalizacao" ? item.Valor : item.Valor.Replace("-", "\\");
            }
        }

        private IFachadaPainelControle ObtenhaFachadaPainelControle()
        {
            return CriadorFachadaConfiguracoes.CrieFachadaPainelControle();
        }

        private delegate string AplicarTratamento(string texto);

        #endregion Helpers
    }
}

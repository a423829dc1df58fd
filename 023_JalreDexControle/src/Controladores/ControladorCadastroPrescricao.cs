/*
 * Connects a prescription-entry screen to the prescription domain objects, in both directions.
 * Setting Prescricao copies a prescription onto the screen field by field. Reading Prescricao
 * throws away the stored one and builds a fresh one from whatever the screen holds. The other
 * public methods keep the screen consistent: they clear fields, enable control groups by
 * prescription type and lens type, derive near values from far values, and validate the date.
 * Every method reads and writes the single screen captured in the constructor, so that screen must
 * implement ICadastroPrescricao.
 */
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
namespace JalreDex.Controle.Controladores
{
	/// <summary>
	/// Classe para Controlar Cadastro de Prescrição
	/// </summary>
	public class ControladorCadastroPrescricao : IControladorCadastroPrescricao
	{
		/// <summary>
		/// The screen is cast once in the constructor and used by every method; passing an ITela
		/// that is not an ICadastroPrescricao makes the constructor throw InvalidCastException.
		/// </summary>
		private ICadastroPrescricao _tela;
		/// <summary>
		/// Holds the last prescription supplied through the setter or rebuilt by the getter;
		/// LimparTela resets it to null.
		/// </summary>
		private IPrescricao _receita;
		/// <summary>
		/// Replaced with a new list on each GetInconsistencias call, so a returned list is not
		/// reused by later calls.
		/// </summary>
		private IList<string> _inconsistencias;
		
		/// <summary>
		/// Construtor da Classe ControladorCadastroPrescricao.
		/// </summary>
		public ControladorCadastroPrescricao(ITela tela)
		{
			_tela = (ICadastroPrescricao)tela;
		}
		
		/// <summary>
		/// Método para Limpar a Tela.
		/// </summary>
		public void LimparTela()
		{
			// The screen codes below come from freshly created blank objects, so a cleared screen
			// describes a new, unsaved record rather than the previous one.
			_receita = null;
			_tela.Codigo = CriadorPrescricao.CriePrescricao().Codigo;
			// One blank eye definition supplies the same code to all four far/near, right/left
			// slots.
			IDefinicaoOcular definicaoVazia = CriadorPrescricao.CrieDefinicaoOcular();
			_tela.CodigoLongeOD = definicaoVazia.Codigo;
			_tela.CodigoLongeOE = definicaoVazia.Codigo;
			_tela.CodigoPertoOD = definicaoVazia.Codigo;
			_tela.CodigoPertoOE = definicaoVazia.Codigo;
			_tela.CodigoAcuidade = CriadorPrescricao.CrieAcuidadeVisual().Codigo;
			_tela.Data = string.Empty;
            // Defaults after clearing: ophthalmic lens, near single-vision lens, no frame source.
            // This method does not change which controls are enabled.
            _tela.HeLenteOftalmica = true;
            _tela.HeLenteDeContato = false;
            _tela.FonteArmacao = EFonteArmacao.Nenhuma;
            _tela.TipoLenteOculos = ETipoLenteOculos.MonofocalPerto;
			LimparControlesLonge();
			LimparControlesPerto();
			LimparControlesPertoAdicao();
			LimparControlesAcuidadeVisual();
		}
		
		/// <summary>
		/// Método para Exibir a Tela Inicial
		/// </summary>
		public void ExibaTelaInicial()
		{
			ExibirControlesPorTipoPrescricao();
		}
		
		/// <summary>
		/// Método para atualizar o Valor do Cilindro para o OD.
		/// </summary>
		public void AtualizeValorPertoODCilindro()
		{
			// Near cylinder and axis copy the far ones only for bifocal and progressive lenses;
			// for both single-vision types each eye's near and far values stay independent.
			if (HeLenteOculosMonofocal())
				return;
			_tela.PertoODcil = _tela.LongeODcil;
		}
		
		/// <summary>
		/// Método para atualizar o Valor do Cilindro para o OE.
		/// </summary>
		public void AtualizeValorPertoOECilindro()
		{
			if (HeLenteOculosMonofocal())
				return;
			_tela.PertoOEcil = _tela.LongeOEcil;
		}
		
		/// <summary>
		/// Método para atualizar o Valor do Eixo para o OD.
		/// </summary>
		public void AtualizeValorPertoODEixo()
		{
            if (HeLenteOculosMonofocal())
                return;
			_tela.PertoODeixo = _tela.LongeODeixo;
		}
		
		/// <summary>
		/// Método para atualizar o Valor do Eixo para o OE.
		/// </summary>
		public void AtualizeValorPertoOEEixo()
		{
            if (HeLenteOculosMonofocal())
                return;
			_tela.PertoOEeixo = _tela.LongeOEeixo;
		}

        /// <summary>
        /// Método para Calcular o Valor da Esfera para o OE.
        /// </summary>
        public void CalculeValorEsferaOE()
        {
            // The check runs before the calculation because ObtenhaValorCalculadoAdicaoEsfera uses
            // Double.Parse and would throw on text that does not parse; when either value fails,
            // the near sphere keeps its current text.
            if (ValoresCalculoAdicaoEsferaOK(_tela.LongeOEesf, _tela.PertoOEAdicao))
            {
                _tela.PertoOEesf = ObtenhaValorCalculadoAdicaoEsfera(_tela.LongeOEesf, _tela.PertoOEAdicao);
            }
        }

        /// <summary>
        /// Método para Calcular o Valor da Esfera para o OD.
        /// </summary>
        public void CalculeValorEsferaOD()
        {
            if (ValoresCalculoAdicaoEsferaOK(_tela.LongeODesf, _tela.PertoODAdicao))
            {
                _tela.PertoODesf = ObtenhaValorCalculadoAdicaoEsfera(_tela.LongeODesf, _tela.PertoODAdicao);
            }
        }
		
		/// <summary>
		/// Método para Coletar ou Alterar as Informações do Nó Problema.
		/// </summary>
		public IPrescricao Prescricao
		{
			// Reading has a side effect: AjudanteCaracterizacaoBPO replaces _receita with a new
			// object built from the screen, so every read returns a different instance and
			// discards any prescription set earlier.
			get
			{
				AjudanteCaracterizacaoBPO();
				return _receita;
			}
			set
			{
				// The field is stored before the screen is filled, and a null value clears the
				// field but leaves the screen untouched.
				_receita = value;
				AjudanteCaracterizacaoCIH(value);
			}
		}
		
		private void AjudanteCaracterizacaoBPO()
		{
			_receita = CriadorPrescricao.CriePrescricao();
			_receita.Codigo = _tela.Codigo;
			// A date that does not parse leaves data at default(DateTime), and that value is
			// stored instead of no date; GetInconsistencias is the step that reports a bad date.
			DateTime.TryParse(_tela.Data, out var data);
			_receita.DataPrescricao = data;
			_receita.Tipo = (_tela.HeLenteOftalmica ? ETipoPrescricao.LenteOftalmica : ETipoPrescricao.LenteDeContato);
            // The lens type is kept only for ophthalmic prescriptions; a contact-lens prescription
            // gets a null lens type.
            _receita.TipoLenteOculos = (_tela.HeLenteOftalmica ? _tela.TipoLenteOculos : (ETipoLenteOculos)null);
			// Far and near positions are rebuilt from the screen; only the near position carries
			// the addition values.
			_receita.Longe = GetPosicaoOcularLonge();
			_receita.Perto = GetPosicaoOcularPerto();
            _receita.FonteArmacao = _tela.FonteArmacao;
            _receita.AcuidadeVisual = GetAcuidadeVisual();
		}

        /// <summary>
        /// Método para Exbir Controles da Tela por Tipo Prescrição.
        /// </summary>
        public void ExibirControlesPorTipoPrescricao()
        {
            // For ophthalmic lenses the acuity controls are disabled, and the far, near and
            // addition groups are enabled according to the lens type, which also clears their
            // fields.
            if (_tela.HeLenteOftalmica)
            {
                _tela.HabiliteControlesPorTipoPrescricao(false);
                _tela.HabiliteControlesFonteArmacaoOculos();
                _tela.HabiliteControlesAcuidadeVisual(false);
                ExibirControlesPorTipoLenteOculos();
            }
            else
            {
                // For contact lenses, acuity and all far, near and addition groups are enabled and
                // their fields cleared; the acuity fields keep their content.
                _tela.HabiliteControlesPorTipoPrescricao(true);
                _tela.HabiliteControlesFonteArmacaoLenteContato();
                _tela.HabiliteControlesAcuidadeVisual(true);
                _tela.HabiliteControlesLonge(true);
                _tela.HabiliteControlesPerto(true);
                _tela.HabiliteControlesAdicaoPerto(true);
                LimparControlesLonge();
                LimparControlesPerto();
                LimparControlesPertoAdicao();
            }
        }

        /// <summary>
        /// Método para Exbir Controles da Tela por Tipo Lente Óculos.
        /// </summary>
        public void ExibirControlesPorTipoLenteOculos()
        {
            // Fields are cleared before the contact-lens check, so switching type always empties
            // far, near and addition values, even when no controls are re-enabled.
            LimparControlesLonge();
			LimparControlesPerto();
			LimparControlesPertoAdicao();
			if (_tela.HeLenteDeContato)
				return;
            // Only identifiers 1 to 4 are handled; any other identifier clears the fields but
            // leaves the enabled state as it was.
            switch (_tela.TipoLenteOculos.Identificador)
            {
                case 1: // Monofocal Perto
                    _tela.HabiliteControlesLonge(false);
                    _tela.HabiliteControlesPerto(true);
                    _tela.HabiliteControlesAdicaoPerto(false); 
                    break;
                case 2: // Monofocal Longe
                    _tela.HabiliteControlesLonge(true);
                    _tela.HabiliteControlesPerto(false);
                    _tela.HabiliteControlesAdicaoPerto(false);
                    break;
                case 3: // Bifocal
                // Bifocal and progressive share one case: both need far, near and addition
                // controls.
                case 4: // Progressiva
                    _tela.HabiliteControlesLonge(true);
                    _tela.HabiliteControlesPerto(true);
                    _tela.HabiliteControlesAdicaoPerto(true);
                    break; 
            }
        }
		/// <summary>
		/// Método para Obter as Inconsistências referente a Prescrição.
		/// </summary>
		public IList<string> GetInconsistencias()
		{
			// Only the date is validated. An empty list means the screen may be read through
			// Prescricao.
			_inconsistencias = new List<string>();
			// An empty date gives "not informed". Otherwise text that does not parse gives
			// "invalid" and the date field is blanked so the user re-enters it.
			if (_tela.GetData(true) == string.Empty)
			{
				_inconsistencias.Add("Data não informada.");
			}
			else if (!DateTime.TryParse(_tela.Data, out _))
			{
				_inconsistencias.Add("Data inválida.");
				_tela.Data = string.Empty;
			}
			return _inconsistencias;
		}
		
		private void AjudanteCaracterizacaoCIH(IPrescricao receita)
		{
			// A null prescription leaves every screen field as it was.
			if(receita == null)
				return;
			_tela.Codigo = receita.Codigo;
			// The short date form follows the current culture, and AjudanteCaracterizacaoBPO
			// parses it back with DateTime.TryParse.
			_tela.Data = (receita.DataPrescricao.HasValue ? receita.DataPrescricao.Value.ToShortDateString() : string.Empty); //Formata o Valor para ficar no Padrão de Data.
			// Both flags are set from the same Tipo, so a type that is neither value sets both to
			// false.
			_tela.HeLenteOftalmica = receita.Tipo.Equals(ETipoPrescricao.LenteOftalmica);
            _tela.HeLenteDeContato = receita.Tipo.Equals(ETipoPrescricao.LenteDeContato);
			_tela.FonteArmacao = receita.FonteArmacao;
            // A prescription without a lens type shows near single-vision, the same default
            // LimparTela uses.
            _tela.TipoLenteOculos = receita.TipoLenteOculos ?? ETipoLenteOculos.MonofocalPerto;
			// Longe, Perto and both eyes of each must be non-null, since they are dereferenced
			// without checks. Far values carry no addition, so only the near eyes fill the
			// addition fields.
			_tela.CodigoLongeOD = receita.Longe.OlhoDireito.Codigo;
			_tela.LongeODesf = receita.Longe.OlhoDireito.ESF;
			_tela.LongeODcil = receita.Longe.OlhoDireito.CIL;
			_tela.LongeODeixo = receita.Longe.OlhoDireito.Eixo;
			_tela.LongeODdnp = receita.Longe.OlhoDireito.DNP;
			_tela.LongeODalt = receita.Longe.OlhoDireito.ALT;
			_tela.LongeODcurva = receita.Longe.OlhoDireito.Curva;
			_tela.LongeODdiametro = receita.Longe.OlhoDireito.Diametro;
			_tela.CodigoLongeOE = receita.Longe.OlhoEsquerdo.Codigo;
			_tela.LongeOEesf = receita.Longe.OlhoEsquerdo.ESF;
			_tela.LongeOEcil = receita.Longe.OlhoEsquerdo.CIL;
			_tela.LongeOEeixo = receita.Longe.OlhoEsquerdo.Eixo;
			_tela.LongeOEdnp = receita.Longe.OlhoEsquerdo.DNP;
			_tela.LongeOEalt = receita.Longe.OlhoEsquerdo.ALT;
			_tela.LongeOEcurva = receita.Longe.OlhoEsquerdo.Curva;
			_tela.LongeOEdiametro = receita.Longe.OlhoEsquerdo.Diametro;
			_tela.CodigoPertoOD = receita.Perto.OlhoDireito.Codigo;
			_tela.PertoODesf = receita.Perto.OlhoDireito.ESF;
			_tela.PertoODcil = receita.Perto.OlhoDireito.CIL;
			_tela.PertoODeixo = receita.Perto.OlhoDireito.Eixo;
			_tela.PertoODdnp = receita.Perto.OlhoDireito.DNP;
			_tela.PertoODalt = receita.Perto.OlhoDireito.ALT;
			_tela.PertoODcurva = receita.Perto.OlhoDireito.Curva;
			_tela.PertoODdiametro = receita.Perto.OlhoDireito.Diametro;
			_tela.PertoODAdicao = receita.Perto.OlhoDireito.Adicao;
			_tela.CodigoPertoOE = receita.Perto.OlhoEsquerdo.Codigo;
			_tela.PertoOEesf = receita.Perto.OlhoEsquerdo.ESF;
			_tela.PertoOEcil = receita.Perto.OlhoEsquerdo.CIL;
			_tela.PertoOEeixo = receita.Perto.OlhoEsquerdo.Eixo;
			_tela.PertoOEdnp = receita.Perto.OlhoEsquerdo.DNP;
			_tela.PertoOEalt = receita.Perto.OlhoEsquerdo.ALT;
			_tela.PertoOEcurva = receita.Perto.OlhoEsquerdo.Curva;
			_tela.PertoOEdiametro = receita.Perto.OlhoEsquerdo.Diametro;
			_tela.PertoOEAdicao = receita.Perto.OlhoEsquerdo.Adicao;
            // Without acuity data, the acuity fields and code keep their previous content.
            if (receita.AcuidadeVisual != null)
            {
                _tela.CodigoAcuidade = receita.AcuidadeVisual.Codigo;
                _tela.AcuidadeODOculos = receita.AcuidadeVisual.OculosOD;
                _tela.AcuidadeOEOculos = _receita.AcuidadeVisual.OculosOE;
                _tela.AcuidadeODSemOculos = _receita.AcuidadeVisual.SemOculosOD;
                _tela.AcuidadeOESemOculos = _receita.AcuidadeVisual.SemOculosOE;
                _tela.AcuidadeODLenteContato = _receita.AcuidadeVisual.LenteContatoOD;
                _tela.AcuidadeOELenteContato = _receita.AcuidadeVisual.LenteContatoOE;
            }
		}

        /// <summary>
        /// Método para retornar de o Tipo da Lente de Óculos é Monofocal.
        /// </summary>
        private bool HeLenteOculosMonofocal()
        {
            // Compares the screen's lens type with the two single-vision values; any other type,
            // including bifocal and progressive, gives false.
            if ((_tela.TipoLenteOculos).Equals(ETipoLenteOculos.MonofocalPerto) || (_tela.TipoLenteOculos).Equals(ETipoLenteOculos.MonofocalLonge))
                return true;
            else
                return false;
        }

		/// <summary>
		/// Clears only the near values; the near addition fields are cleared separately by
		/// LimparControlesPertoAdicao.
		/// </summary>
		private void LimparControlesPerto()
		{
			_tela.PertoODesf = string.Empty;
			_tela.PertoODcil = string.Empty;
			_tela.PertoODeixo = string.Empty;
			_tela.PertoODdnp = string.Empty;
			_tela.PertoODalt = string.Empty;
			_tela.PertoODcurva = string.Empty;
			_tela.PertoODdiametro = string.Empty;
			_tela.PertoOEesf = string.Empty;
			_tela.PertoOEcil = string.Empty;
			_tela.PertoOEeixo = string.Empty;
			_tela.PertoOEdnp = string.Empty;
			_tela.PertoOEalt = string.Empty;
			_tela.PertoOEcurva = string.Empty;
			_tela.PertoOEdiametro = string.Empty;
		}
		
		private void LimparControlesLonge()
		{
			_tela.LongeODesf = string.Empty;
			_tela.LongeODcil = string.Empty;
			_tela.LongeODeixo = string.Empty;
			_tela.LongeODdnp = string.Empty;
			_tela.LongeODalt = string.Empty;
			_tela.LongeODcurva = string.Empty;
			_tela.LongeODdiametro = string.Empty;
			_tela.LongeOEesf = string.Empty;
			_tela.LongeOEcil = string.Empty;
			_tela.LongeOEeixo = string.Empty;
			_tela.LongeOEdnp = string.Empty;
			_tela.LongeOEalt = string.Empty;
			_tela.LongeOEcurva = string.Empty;
			_tela.LongeOEdiametro = string.Empty;
		}
		
		private void LimparControlesPertoAdicao()
		{
			_tela.PertoODAdicao = string.Empty;
			_tela.PertoOEAdicao = string.Empty;
		}
		
		private void LimparControlesAcuidadeVisual()
		{
            _tela.AcuidadeODOculos = string.Empty;
            _tela.AcuidadeOEOculos = string.Empty;
            _tela.AcuidadeODSemOculos = string.Empty;
            _tela.AcuidadeOESemOculos = string.Empty;
            _tela.AcuidadeODLenteContato = string.Empty;
            _tela.AcuidadeOELenteContato = string.Empty;
		}
		
		/// <summary>
		/// Each of these builders creates new objects from CriadorPrescricao and copies raw screen
		/// text into them, including the codes, so a prescription loaded through the setter keeps
		/// its identifiers when read back.
		/// </summary>
		private IPosicaoOcular GetPosicaoOcularPerto()
		{
			IPosicaoOcular posicaoOcular = CriadorPrescricao.CriePosicaoOcular();
			posicaoOcular.OlhoEsquerdo = GetDefinicaoOcularOEPerto();
			posicaoOcular.OlhoDireito = GetDefinicaoOcularODPerto();
			// Marks the block as the near position; GetPosicaoOcularLonge marks its block as far
			// the same way.
			posicaoOcular.Posicao = EDefinicaoOcular.Perto;
			return posicaoOcular;
		}
		
		private IPosicaoOcular GetPosicaoOcularLonge()
		{
			IPosicaoOcular posicaoOcular = CriadorPrescricao.CriePosicaoOcular();
			posicaoOcular.OlhoEsquerdo = GetDefinicaoOcularOELonge();
			posicaoOcular.OlhoDireito = GetDefinicaoOcularODLonge();
			posicaoOcular.Posicao = EDefinicaoOcular.Longe;
			return posicaoOcular;
		}
		
		private IDefinicaoOcular GetDefinicaoOcularODPerto()
		{
			IDefinicaoOcular definicaoOcularOD = CriadorPrescricao.CrieDefinicaoOcular();
			definicaoOcularOD.Codigo = _tela.CodigoPertoOD;
			definicaoOcularOD.Posicao = EPosicaoOcular.Direito;
			// Only the near definitions take an addition; the far builders leave Adicao unset.
			definicaoOcularOD.Adicao = _tela.PertoODAdicao;
			definicaoOcularOD.ESF = _tela.PertoODesf;
			definicaoOcularOD.CIL = _tela.PertoODcil;
			definicaoOcularOD.Eixo = _tela.PertoODeixo;
			definicaoOcularOD.DNP = _tela.PertoODdnp;
			definicaoOcularOD.ALT = _tela.PertoODalt;
			definicaoOcularOD.Curva = _tela.PertoODcurva;
			definicaoOcularOD.Diametro = _tela.PertoODdiametro;
			return definicaoOcularOD;
		}
		
		private IDefinicaoOcular GetDefinicaoOcularODLonge()
		{
			IDefinicaoOcular definicaoOcularOD = CriadorPrescricao.CrieDefinicaoOcular();
			definicaoOcularOD.Codigo = _tela.CodigoLongeOD;
			definicaoOcularOD.Posicao = EPosicaoOcular.Direito;
			definicaoOcularOD.ESF = _tela.LongeODesf;
			definicaoOcularOD.CIL = _tela.LongeODcil;
			definicaoOcularOD.Eixo = _tela.LongeODeixo;
			definicaoOcularOD.DNP = _tela.LongeODdnp;
			definicaoOcularOD.ALT = _tela.LongeODalt;
			definicaoOcularOD.Curva = _tela.LongeODcurva;
			definicaoOcularOD.Diametro = _tela.LongeODdiametro;
			return definicaoOcularOD;
		}
		
		private IDefinicaoOcular GetDefinicaoOcularOEPerto()
		{
			IDefinicaoOcular definicaoOcularOE = CriadorPrescricao.CrieDefinicaoOcular();
			definicaoOcularOE.Codigo = _tela.CodigoPertoOE;
			definicaoOcularOE.Posicao = EPosicaoOcular.Esquerdo;
			definicaoOcularOE.Adicao = _tela.PertoOEAdicao;
			definicaoOcularOE.ESF = _tela.PertoOEesf;
			definicaoOcularOE.CIL = _tela.PertoOEcil;
			definicaoOcularOE.Eixo = _tela.PertoOEeixo;
			definicaoOcularOE.DNP = _tela.PertoOEdnp;
			definicaoOcularOE.ALT = _tela.PertoOEalt;
			definicaoOcularOE.Curva = _tela.PertoOEcurva;
			definicaoOcularOE.Diametro = _tela.PertoOEdiametro;
			return definicaoOcularOE;
		}
		
		private IDefinicaoOcular GetDefinicaoOcularOELonge()
		{
			IDefinicaoOcular definicaoOcularOE = CriadorPrescricao.CrieDefinicaoOcular();
			definicaoOcularOE.Codigo = _tela.CodigoLongeOE;
			definicaoOcularOE.Posicao = EPosicaoOcular.Esquerdo;
			definicaoOcularOE.ESF = _tela.LongeOEesf;
			definicaoOcularOE.CIL = _tela.LongeOEcil;
			definicaoOcularOE.Eixo = _tela.LongeOEeixo;
			definicaoOcularOE.DNP = _tela.LongeOEdnp;
			definicaoOcularOE.ALT = _tela.LongeOEalt;
			definicaoOcularOE.Curva = _tela.LongeOEcurva;
			definicaoOcularOE.Diametro = _tela.LongeOEdiametro;
			return definicaoOcularOE;
		}

        private IAcuidadeVisual GetAcuidadeVisual()
        {
            // The acuity code is taken from the screen, so a loaded prescription keeps its acuity
            // identifier when read back.
            IAcuidadeVisual acuidadeVisual = CriadorPrescricao.CrieAcuidadeVisual();
            acuidadeVisual.Codigo = _tela.CodigoAcuidade;
            acuidadeVisual.OculosOD = _tela.AcuidadeODOculos;
            acuidadeVisual.OculosOE = _tela.AcuidadeOEOculos;
            acuidadeVisual.SemOculosOD = _tela.AcuidadeODSemOculos;
            acuidadeVisual.SemOculosOE = _tela.AcuidadeOESemOculos;
            acuidadeVisual.LenteContatoOD = _tela.AcuidadeODLenteContato;
            acuidadeVisual.LenteContatoOE = _tela.AcuidadeOELenteContato;
            return acuidadeVisual;
        }

        private bool ValoresCalculoAdicaoEsferaOK(string esfera, string adicao)
        {
            double esferaFormatado;
            // Spaces are removed before parsing so input like "- 1.25" is accepted. Parsing uses
            // the current culture's number format.
            bool esferaOK = Double.TryParse(esfera.Replace(" ", string.Empty), out esferaFormatado);
            bool adicaoOK = Double.TryParse(adicao.Replace(" ", string.Empty), out esferaFormatado);
            return esferaOK && adicaoOK;
        }

        private string ObtenhaValorCalculadoAdicaoEsfera(string esfera, string adicao)
        {
            // With a point as decimal separator, far sphere "-1.25" plus addition "2.00" gives
            // 0.75, returned as "+0.75"; "-3.00" plus "1.00" gives "-2.00".
            double valorEsfera   = Double.Parse(esfera.Replace(" ", string.Empty));
            double valorAdicao   = Double.Parse(adicao.Replace(" ", string.Empty));
            double valorCalculo  = valorEsfera + valorAdicao;
            string valorFormatado = string.Format("{0:0.00}",valorCalculo);
            // Only sums above zero get a leading plus; negative sums already carry their minus,
            // and exactly zero gives "0.00" with no sign.
            return valorCalculo > 0 ? "+" + valorFormatado : valorFormatado;
        }
    }
}

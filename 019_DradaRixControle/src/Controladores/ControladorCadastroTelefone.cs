/*
 * Drives a phone entry screen whose phones live in the screen's grid list, copying code, DDD,
 * prefix, suffix and type between the fields and a phone object. Adicionar adds a new phone built
 * from the fields. Remover and Atualizar fill and act on _telefone, which
 * AjudanteCaracterizacaoCIH sets from the grid's current row, so that row must be loaded first.
 * DadosTelaOK shows missing fields and rejects them, and ObtenhaTodos returns the grid as a phone
 * list.
 */
using System.Collections.Generic;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Controladores
{
	public class ControladorCadastroTelefone : IControladorCadastroTelefone
	{
		private ICadastroTelefone _tela;
		private ITelefone _telefone;
		private IList<string> _inconsistencias;

		public ControladorCadastroTelefone(ICadastroTelefone tela)
		{
			_tela = tela;
		}

		#region Metodos Publicos
		public void Adicionar()
		{
			_telefone = CriadorConceitosPessoa.CrieTelefone();
			AjudanteCaracterizacaoBPO();
			_tela.ObtenhaGrade().Add(_telefone);
			// Clearing _telefone means the next Remover or Atualizar works on a row loaded through
			// AjudanteCaracterizacaoCIH, not on the phone just added.
			_telefone = null;
		}

		public void Remover()
		{
			AjudanteCaracterizacaoBPO();
			_tela.ObtenhaGrade().Remove(_telefone);
		}

		public void Atualizar()
		{
			AjudanteCaracterizacaoBPO();
			var bindingSource = _tela.ObtenhaGrade();
			int indice = bindingSource.IndexOf(bindingSource.Current);
			// Replaces the item at the current row; ResetCurrentItem then makes bound controls
			// redisplay it.
			bindingSource[indice] = _telefone;
			_tela.ObtenhaGrade().ResetCurrentItem();
		}

		public IList<ITelefone> ObtenhaTodos()
		{
			var ret = new List<ITelefone>();
			foreach (var obj in _tela.ObtenhaGrade().List)
			{
				ret.Add(obj as ITelefone);
			}

			return ret;
		}

		public void AjudanteCaracterizacaoBPO()
		{
			_telefone.Codigo = _tela.Codigo;
			_telefone.DDD = _tela.DDD;
			_telefone.Prefixo = _tela.Prefixo;
			_telefone.Sufixo = _tela.Sufixo;
			_telefone.Tipo = _tela.TipoTelefone;
		} 
		#endregion

		#region métodos internos
		public void AjudanteCaracterizacaoCIH()
		{
			
			_telefone = _tela.ObtenhaGrade().Current as ITelefone;
			if (_telefone != null)
			{
				_tela.Codigo = _telefone.Codigo;
				_tela.DDD = _telefone.DDD;
				_tela.Prefixo = _telefone.Prefixo;
				_tela.Sufixo = _telefone.Sufixo;
				_tela.TipoTelefone = _telefone.Tipo;
			}
		} 

		public bool DadosTelaOK()
		{
			_inconsistencias = new List<string>();
			// Only exactly empty text counts as missing, and all failures are shown together
			// before false is returned.
			if (_tela.DDD == string.Empty)
			{
				_inconsistencias.Add("DDD não informado.");
			}
			if (_tela.Prefixo == string.Empty)
			{
				_inconsistencias.Add("Prefixo não informado.");
			}
			if (_tela.Sufixo == string.Empty)
			{
				_inconsistencias.Add("Sufixo não informado.");
			}
			if (_tela.TipoTelefone == null)
			{
				_inconsistencias.Add("Tipo Telefone não informado.");
			}

			if (_inconsistencias.Count > 0)
			{
				_tela.ExibaInconsistencias(_inconsistencias);
				return false;
			}
			else
			{
				return true;
			}
		} 
		#endregion
	}
}

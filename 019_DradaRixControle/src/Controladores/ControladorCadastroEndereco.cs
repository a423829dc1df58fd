/*
 * Drives an address entry screen whose addresses live in the screen's grid list. Screen fields are
 * copied into an address object, and that object is added to the grid, removed from it or swapped
 * into it. AjudanteCaracterizacaoCIH goes the other way: it loads the grid's current row into the
 * fields and into _endereco, which Remover and Atualizar then fill and act on, so the row must be
 * loaded through it first. The neighbourhood is held as an object in _bairro, set by
 * PesquisarBairro or by loading an address, because the screen only shows its description.
 */
using System;
using System.Collections.Generic;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Controladores
{
	public class ControladorCadastroEndereco : IControladorCadastroEndereco
	{
		private ICadastroEndereco _tela;
		/// <summary>
		/// Address being built or edited; AjudanteCaracterizacaoBPO writes the screen fields onto
		/// whatever object this currently holds.
		/// </summary>
		private IEndereco _endereco;
		/// <summary>
		/// Neighbourhood object taken from the search or from a loaded address; it is written into
		/// each address built from the screen, since the screen keeps only the description text.
		/// </summary>
		private IBairro _bairro;
		private IList<string> _inconsistencias;

		public ControladorCadastroEndereco(ICadastroEndereco tela)
		{
			_tela = tela;
		}

		#region Metodos Publicos
		public void Adicionar()
		{
			_endereco = CriadorConceitosPessoa.CrieEndereco();
			AjudanteCaracterizacaoBPO();
			_tela.ObtenhaGrade().Add(_endereco);
			// Clearing _endereco keeps later edits from writing into the address just added, so
			// Remover and Atualizar need a row loaded through AjudanteCaracterizacaoCIH next.
			_endereco = null;
		}

		public void Remover()
		{
			AjudanteCaracterizacaoBPO();
			_tela.ObtenhaGrade().Remove(_endereco);
		}

		public void Atualizar()
		{
			AjudanteCaracterizacaoBPO();
			var bindingSource = _tela.ObtenhaGrade();
			int indice = bindingSource.IndexOf(bindingSource.Current);
			// Puts _endereco at the current row's position; when it was loaded from that row it is
			// the same object, and ResetCurrentItem makes bound controls redisplay the edited
			// values.
			bindingSource[indice] = _endereco;
			_tela.ObtenhaGrade().ResetCurrentItem();
		}

		public IList<IEndereco> ObtenhaTodos()
		{
			var ret = new List<IEndereco>();
			foreach (var obj in _tela.ObtenhaGrade().List)
			{
				ret.Add(obj as IEndereco);
			}

			return ret;
		}

		public void AjudanteCaracterizacaoBPO()
		{
			_endereco.Codigo = _tela.Codigo;
			_endereco.CEP = _tela.CEP;
			_endereco.Complemento = _tela.Complemento;

			int numero;
			// Text that is not a whole number becomes 0 rather than null: "12" gives 12, while ""
			// or "12A" gives 0; the null provider means the current culture's number format is
			// used.
			_endereco.Numero = int.TryParse(_tela.Numero, System.Globalization.NumberStyles.Integer,
				null, out numero) ? numero : (int?)default(int);
			
			_endereco.Bairro = _bairro;
			_endereco.Logradouro = _tela.Logradouro;
			_endereco.TipoEndereco = _tela.TipoEndereco;
		} 
		#endregion


		public void PesquisarBairro(IPesquisaBairro pesbairro)
		{
			pesbairro.Apresentar();
			this._bairro = pesbairro.ObtemResultado();

			if (this._bairro != null)
			{
				this.ExibeBairro(this._bairro);
			}
		}

		public void PesquisaEndereco(IPesquisaEndereco pesenderco)
		{
			pesenderco.Apresentar();
			this._endereco = pesenderco.ObtemResultado();

			if (this._endereco != null)
			{
				this.ExibeEndereco(this._endereco);
			}
			
		}

		#region métodos internos
		public void AjudanteCaracterizacaoCIH()
		{
			
			// A current row that is not an address leaves the fields as they were but still sets
			// _endereco to null.
			_endereco = _tela.ObtenhaGrade().Current as IEndereco;
			if (_endereco != null)
			{
				_tela.Codigo = _endereco.Codigo;
				_tela.CEP = _endereco.CEP;
				_bairro = _endereco.Bairro;
				// An address without a neighbourhood shows an empty neighbourhood field.
				_tela.Bairro = _endereco.Bairro != null ? _endereco.Bairro.Descricao : "";
				_tela.Complemento = _endereco.Complemento;
				_tela.Logradouro = _endereco.Logradouro;
				_tela.Numero = _endereco.Numero.HasValue ? _endereco.Numero.ToString() : "";
				_tela.TipoEndereco = _endereco.TipoEndereco;
			}
		} 

		public bool DadosTelaOK()
		{
			_inconsistencias = new List<string>();
			// Only an exactly empty string counts as missing, and all messages are shown together
			// on the screen before false is returned.
			if (_tela.Logradouro == String.Empty)
			{
				_inconsistencias.Add("Logradouro não informado.");
			}
			if (_tela.CEP == String.Empty)
			{
				_inconsistencias.Add("CEP não informado.");
			}
			if (_tela.Numero == String.Empty)
			{
				_inconsistencias.Add("Número não informado.");
			}
			if (_tela.Bairro == String.Empty)
			{
				_inconsistencias.Add("Bairro não informado.");
			}
			if (_tela.TipoEndereco == null)
			{
				_inconsistencias.Add("Tipo Endereço não informado.");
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

		private void ExibeBairro(IBairro bairro)
		{
			this._tela.Bairro = bairro.Descricao;
		}

		private void ExibeEndereco(IEndereco endereco)
		{
			_tela.Codigo = endereco.Codigo;
			_tela.CEP = endereco.CEP;
			_tela.Logradouro = endereco.Logradouro;
			// A Numero without a value prints as an empty string, because a nullable's ToString
			// returns "" in that case.
			_tela.Numero = endereco.Numero.ToString();
			_tela.Complemento = endereco.Complemento;
			_tela.Bairro = endereco.Bairro != null ? endereco.Bairro.Descricao : "";
			_bairro = endereco.Bairro;
			_tela.TipoEndereco = endereco.TipoEndereco;
		}
		

		#endregion
	}
}

/*
 * Controls a person registration screen, moving data between its fields and an IPessoaFisica or
 * IPessoaJuridica object and sending that object to the person facade to save, alter, delete or
 * list. AjudanteCaracterizacaoBPO builds a fresh object from the screen on every call, choosing
 * its type by the screen's TipoPessoa. AjudanteCaracterizacaoCIH writes _pessoa back to the
 * fields, including its phone and address lists. Adicionar and Atualizar share one path that
 * rebuilds the person from the screen, then saves it when its code is below 1 and alters it
 * otherwise. GetInconsistencias checks the fields and returns the messages without showing them.
 */
using System;
using System.Collections.Generic;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.DominioProblema.Valorados;

namespace DradaRix.Controle.Controladores
{
	public class ControladorCadastroPessoa : IControladorCadastroPessoa
	{
		private ICadastroPessoa _tela;
		private IPessoa _pessoa;
		private IList<string> _inconsistencias;

		public ControladorCadastroPessoa(ITela tela)
		{
			// The screen must implement ICadastroPessoa; otherwise the cast throws
			// InvalidCastException.
			_tela = (ICadastroPessoa)tela;
		}

		/// <summary>
		/// Reading rebuilds the person from the current screen fields, so each get returns a new
		/// object holding unsaved edits, or the previous one when no type is chosen; setting stores
		/// the value and shows it on screen.
		/// </summary>
		public IPessoa Pessoa
		{
			get
			{
				AjudanteCaracterizacaoBPO();
				return _pessoa;
			}
			set
			{
				_pessoa = value;
				AjudanteCaracterizacaoCIH();
			}
		}

		public void ExibirTelaInicial()
		{
			_tela.ExibaTelaInicial();
		}

		/// <summary>
		/// Masculino and Fisica are the defaults, and the emptied Id means the next save goes
		/// through SalvarPessoa.
		/// </summary>
		public void Limpar()
		{
			_pessoa = null;
			_tela.Id = string.Empty;
			_tela.CPF = string.Empty;
			_tela.Sexo = ESexo.Masculino;
			_tela.NomeFantasia = string.Empty;
			_tela.CNPJ = string.Empty;
			_tela.DataNascimento = string.Empty;
			_tela.Nome = string.Empty;
			_tela.Email = string.Empty;
			_tela.TipoPessoa = ETipoPessoa.Fisica;
			_tela.DefinaTelefones(null);
			_tela.DefinaEnderecos(null);
		}

		public void BuscaPessoa(IPesquisaPessoa formPesquisa)
		{
			// obtém a pessoa pesquisada: se código é informado, obtém pelo código; do contrário, chama tela de pesquisa
			if (!string.IsNullOrEmpty(_tela.Id))
			{
				IFachadaPessoa fachada = CriadorFachadaPessoa.CrieFachadaPessoa();
				// A typed Id takes precedence over the search dialog; it must be all digits, since
				// long.Parse throws on anything else, and a null result leaves the screen
				// unchanged.
				_pessoa = fachada.ObtenhaPessoa(long.Parse(_tela.Id));
			}
			else
			{
				// Exibe a tela de pesquisa de pessoas.
				formPesquisa.Apresentar();
				_pessoa = formPesquisa.ObtemResultado();
			}

			// exibe a pessoa pesquisada na tela
			if (_pessoa != null)
			{
				AjudanteCaracterizacaoCIH();
			}
		}

		public void AjudanteCaracterizacaoCIH()
		{
			if (_pessoa != null)
			{
				if (_pessoa is IPessoaFisica)
				{
					var pessoaFisica = _pessoa as IPessoaFisica;
					// CPF is stored as a number and loses leading zeros, so padding restores the
					// 11-digit form: 1234567890 becomes "01234567890"; CNPJ is padded to 14 digits
					// the same way.
					_tela.CPF = pessoaFisica.CPF.ToString().PadLeft(11, '0');
					_tela.Sexo = pessoaFisica.Sexo;
				}
				else
				{
					var pessoaJuridica = _pessoa as IPessoaJuridica;
					_tela.NomeFantasia = pessoaJuridica.NomeFantasia;
					_tela.CNPJ = pessoaJuridica.CNPJ.ToString().PadLeft(14, '0');	
				}
				
				_tela.Id = _pessoa.Codigo.ToString();
				_tela.DataNascimento = _pessoa.DataNascimento.HasValue ? _pessoa.DataNascimento.Value.ToShortDateString() : string.Empty;
				_tela.Nome = _pessoa.Nome;
				_tela.Email = _pessoa.EMail;
				_tela.TipoPessoa = _pessoa.TipoPessoa;
				_tela.DefinaTelefones(_pessoa.Telefones);
				_tela.DefinaEnderecos(_pessoa.Enderecos);
			}
		}

		// caracterizando a pessoa com as informacoes da tela
		public void AjudanteCaracterizacaoBPO()
		{
			// With no type chosen nothing is rebuilt, and _pessoa keeps its previous value.
			if (_tela.TipoPessoa == null) return;
			// caracteriza a pessoa com os dados da tela
			if (_tela.TipoPessoa.Equals(ETipoPessoa.Fisica))
			{
				var pessoaFisica = CriadorConceitosPessoa.CriePessoaFisica();
				long cpf;
				// Unparsable or empty ids become 0, and an invalid or empty date becomes null.
				long.TryParse(_tela.CPF, out cpf);
				pessoaFisica.CPF = cpf;
				pessoaFisica.Sexo = _tela.Sexo;
				_pessoa = pessoaFisica;
			}
			else
			{
				var pessoaJuridica = CriadorConceitosPessoa.CriePessoaJuridica();
				long cnpj;
				long.TryParse(_tela.CNPJ, out cnpj);
				pessoaJuridica.CNPJ = cnpj;
				pessoaJuridica.NomeFantasia = _tela.NomeFantasia;
				_pessoa = pessoaJuridica;
			}

			DateTime dataNascimento;
			bool dataInformada = DateTime.TryParse(_tela.DataNascimento, out dataNascimento);

			// A new object is always built; an empty or non-numeric Id becomes 0.
			long codigo;
			long.TryParse(_tela.Id, out codigo);
			_pessoa.Codigo = codigo;
			_pessoa.DataNascimento = dataInformada ? dataNascimento : (DateTime?)null;
			_pessoa.EMail = _tela.Email;
			_pessoa.Nome = _tela.Nome;
			_pessoa.TipoPessoa = _tela.TipoPessoa;
			_pessoa.Enderecos = _tela.ObtenhaEnderecos();
			_pessoa.Telefones = _tela.ObtenhaTelefones();
		}

		public void Adicionar()
		{
			SalvarOuAtualizar();
		}

		public void Remover()
		{
			// caso o objeto de negócio seja null, caracteriza com os dados da tela. Situação atípica, pois o objeto de negócio deve estar instanciado.
			if (_pessoa == null)
			AjudanteCaracterizacaoBPO();

			IFachadaPessoa fachada = CriadorFachadaPessoa.CrieFachadaPessoa();
			fachada.ExcluirPessoa(_pessoa);
		}

		public void Atualizar()
		{
			SalvarOuAtualizar();
		}

		public IList<IPessoa> ObtenhaTodos(string filtro, string tipo)
		{
			IFachadaPessoa fachada = CriadorFachadaPessoa.CrieFachadaPessoa();
			// The filter and the type reach the facade as an untyped array, in that order.
			return fachada.ObtenhaPessoas(new object[] { filtro, tipo });
		}

		public void HabilitarControlesTipoPessoa()
		{
			_tela.HabilitaControlesTipoPessoa();
		}

		public IList<string> GetInconsistencias()
		{
			this._inconsistencias = new List<string>();

			if (_tela.Nome == string.Empty)
			{
				_inconsistencias.Add("Nome não informado.");
			}

			if (!DataHeValida(_tela.DataNascimento))
			{
				_inconsistencias.Add("Data de Nascimento inválida.");
				// The rejected date is also cleared from the screen, so a second call no longer
				// reports it.
				_tela.DataNascimento = string.Empty;
			}

			if (_tela.TipoPessoa.Equals(ETipoPessoa.Fisica))
			{
				if (_tela.CPF == string.Empty)
				{
					_inconsistencias.Add("CPF não informado.");
				}
				else if (!CPFHeValido(_tela.CPF))
				{
					_inconsistencias.Add("CPF inválido.");
				}
			}
			else
			{
				if (_tela.CNPJ == string.Empty)
				{
					_inconsistencias.Add("CNPJ não informado.");
				}
				else if (!CNPJHeValido(_tela.CNPJ))
				{
					_inconsistencias.Add("CNPJ inválido.");
				}
			}

			// An address or phone sub-screen still in insertion mode blocks acceptance until its
			// entry is saved.
			if (_tela.ControleEndereco.StatusTela.Equals(JalteTia.Enumeradores.Apresentacao.EnumeradorStatusTela.Insercao))
			{
				_inconsistencias.Add("Endereço deve ser salvo.");
			}

			if (_tela.ControleTelefone.StatusTela.Equals(JalteTia.Enumeradores.Apresentacao.EnumeradorStatusTela.Insercao))
			{
				_inconsistencias.Add("Telefone deve ser salvo.");
			}

			return this._inconsistencias;
		}

		private bool CPFHeValido(string cpf)
		{
			try
			{
				// Validity depends only on whether the SabreCPF constructor throws; any exception
				// counts as invalid.
				new SabreCPF(cpf);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		private bool CNPJHeValido(string cnpj)
		{
			return true;
		}

		private bool DataHeValida(string data)
		{
			// Blank input counts as valid, matching the null date AjudanteCaracterizacaoBPO stores
			// for it: a masked "  /  /    " becomes empty after the slashes are removed and it is
			// trimmed.
			if (data.Replace("/", "").Trim().Equals(string.Empty)) return true;
			
			var testeData = new DateTime();
			if (!DateTime.TryParse(data, out testeData))
			{
				return false;
			}

			return true;
		}

		private void SalvarOuAtualizar()
		{
			IFachadaPessoa fachada = CriadorFachadaPessoa.CrieFachadaPessoa();

			AjudanteCaracterizacaoBPO();
			// The code decides between insert and update: an empty Id parses to 0 and goes to
			// SalvarPessoa, while Id "42" goes to AlterarPessoa.
			if (_pessoa == null || _pessoa.Codigo < 1)
			{
				fachada.SalvarPessoa(_pessoa);
			}
			else
			{
				fachada.AlterarPessoa(_pessoa);
			}
		}
	}
}

/*
 * Prescription entity holding far and near eye positions, prescriber, patient, acuity and
 * descriptive types. Identity rests only on Codigo: Equals accepts any IPrescricao with the same
 * code, GetHashCode uses the code, and the == and != operators route through Equals after handling
 * a null left side. Clone is shallow: copies share the same Longe, Perto, prescriber and patient
 * objects.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System;


namespace JalreDex.DominioProblema
{
	[Serializable]
	public class Prescricao : IPrescricao, ICloneable
	{
		private long _codigo;
		private EFonteArmacao _fonte;
		private ETipoPrescricao _tipo;
		private ETipoLenteOculos _tipoLenteOculos;
		/// <summary>
		/// Far and near positions are created up front; Paciente, Prescritor and AcuidadeVisual
		/// start null.
		/// </summary>
		private IPosicaoOcular _longe = new PosicaoOcular();
		private IPosicaoOcular _perto = new PosicaoOcular();
		private string _porcentagemVisaoOd;
		private string _porcentagemVisaoOe;
		private DateTime? _dataPrescricao;
		private IPrescritor _medico;
		private IPaciente _paciente;
		private IAcuidadeVisual _acuidade;
		
		
		public long Codigo
		{
			get { return _codigo; }
			set { _codigo = value; }
		}
		

		public EFonteArmacao FonteArmacao
		{
			get { return _fonte; }
			set { _fonte = value; }
		}
		

		public ETipoPrescricao Tipo
		{
			get { return _tipo; }
			set { _tipo = value; }
		}
		

		public ETipoLenteOculos TipoLenteOculos
		{
			get { return _tipoLenteOculos; }
			set { _tipoLenteOculos = value; }
		}

	
		public IPosicaoOcular Longe
		{
			get
			{
				return _longe;
			}
			set
			{
				_longe = value;
			}
		}
		
		public IPosicaoOcular Perto
		{
			get
			{
				return _perto;
			}
			set
			{
				_perto = value;
			}
		}
		
		public DateTime? DataPrescricao
		{
			get { return _dataPrescricao; }
			set { _dataPrescricao = value; }
		}
		

		public IPrescritor Prescritor
		{
			get { return _medico; }
			set { _medico = value; }
		}
		

		public IPaciente Paciente
		{
			get { return _paciente; }
			set { _paciente = value; }
		}
		

		public IAcuidadeVisual AcuidadeVisual
		{
			get { return _acuidade; }
			set { _acuidade = value; }
		}
		
		
		/// <summary>
		/// Reads through Prescritor.Pessoa, so it throws when no prescriber is set.
		/// </summary>
		public string NomePrescritor 
		{
			get { return _medico.Pessoa.Nome; }
		}
		

		public string NomePaciente
		{ 
			get { return _paciente.Pessoa.Nome; }
		}
		
		public string DescricaoTipoPrescricao
		{
			get
			{
				return _tipo.Descricao;
			}
		}
		
		public string DescricaoFonteArmacao
		{
			get
			{
				return _fonte.Descricao;
			}
		}
		
		public string DescricaoTipoLenteOculos
		{
			get
			{
				// Only this description falls back to "Nenhuma" when the type is unset; the two
				// above dereference directly.
				return object.Equals( TipoLenteOculos, null ) ? "Nenhuma" : TipoLenteOculos.Descricao;
			}
			
		}
		
		
		public override string ToString()
		{
			// A null prescriber and a null date both become empty text, so code 5 with neither set
			// gives "5 -  - ".
			return _codigo + " - " + _medico + " - " + _dataPrescricao.ToString();
		}
		
		public override int GetHashCode()
		{
			return Codigo.GetHashCode();
		}
		
		public static bool operator == ( Prescricao receita , object obj )
		{
			if ( ReferenceEquals( receita, null ) )
				return ReferenceEquals( obj, null );
			return receita.Equals( obj );
		}
		
		public static bool operator != ( Prescricao receita , object obj )		
		{
			return !( receita == obj );
		}
		
		/// <summary>
		/// Two unsaved prescriptions that both still have Codigo 0 compare equal.
		/// </summary>
		public override bool Equals( object obj )
		{
			bool igual = false;
			if ( obj is IPrescricao )
				igual = ( obj as IPrescricao ).Codigo.Equals( Codigo );
			return igual;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}

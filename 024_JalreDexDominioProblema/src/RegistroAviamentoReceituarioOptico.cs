/*
 * Flat serializable record of an optical prescription dispensing entry, keyed by a service order
 * number. Patient, prescriber and lens details are kept as plain strings rather than references to
 * other entities, so later changes to those entities do not reach a stored record. It overrides no
 * equality, so two records compare by reference.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia;
using System;

namespace JalreDex.DominioProblema
{
	[Serializable]
	public class RegistroAviamentoReceituarioOptico : IRegistroAviamentoReceituarioOptico
	{
		private long _numeroOS;
		/// <summary>
		/// Both dates are nullable, so a record can exist before registration or delivery is set.
		/// </summary>
		private DateTime? _dataRegistro;
		private DateTime? _dataEntrega;
		private string _nomePaciente;
		private string _enderecoPaciente;
		private string _meioCompensatorio;
		private string _tipoLente;
		private string _prescritor;
		private string _regPrescritor;
		private string _marcaLente;
		/// <summary>
		/// Unlike Prescricao, near and far positions start null here and must be assigned before
		/// their eyes are read.
		/// </summary>
		private IPosicaoOcular _perto;
		private IPosicaoOcular _longe;
		
		public long NumeroOS
		{
			get
			{
				return _numeroOS;
			}
			
			set
			{
				_numeroOS = value;
			}
		}
		
		public DateTime? DataRegistro
		{
			get
			{
				return _dataRegistro;
			}
			
			set
			{
				_dataRegistro = value;
			}
		}
		
		public DateTime? DataEntrega
		{
			get
			{
				return _dataEntrega;
			}
			
			set
			{
				_dataEntrega = value;
			}
		}
		
		public string NomePaciente
		{
			get
			{
				return _nomePaciente;
			}
			
			set
			{ 
				_nomePaciente = value;
			}
		}
		
		public string EnderecoPaciente
		{
			get
			{
				return _enderecoPaciente;
			}
			
			set
			{ 
				_enderecoPaciente = value;
			}
		}
		
		public string Prescritor
		{
			get
			{
				return _prescritor;
			}
			
			set
			{ 
				_prescritor = value;
			}
		}	
		
		public string RegPrescritor
		{
	    	get
			{
				return _regPrescritor;
			}
			
			set
			{ 
				_regPrescritor = value;
			}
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
		
		public string MeioCompensatorio
		{
			get
			{
				return _meioCompensatorio;
			}
			
			set
			{ 
				_meioCompensatorio = value;
			}
		}

		public string TipoLente
		{
			get
			{
				return _tipoLente;
			}
			
			set
			{ 
				_tipoLente = value;
			}
		}
		
		public string MarcaLente
		{
			get
			{
				return _marcaLente;
			}
			
			set
			{ 
				_marcaLente = value;
			}
		}

	}
}

/*
 * Data holder implementing IReistroLayoutInteracaoBalanca.
 * LayoutArquivoInteracaoBalanca.MonteRegistro creates one per Registro node and sets every
 * property from that node's attributes. It matches RegistroLayout member for member but has no
 * Lista, and its fields stay at zero or null until set.
 */
using System;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.DominioDoProblema
{
	public class ReistroLayoutInteracaoBalanca : IReistroLayoutInteracaoBalanca
	{

		#region Propriedades

		/// <summary>
		/// Backs Coluna, which is filled from the col attribute; 000 is simply zero.
		/// </summary>
		private int _codigo = 000;
		private string _colname = null;
		private string _tipo = null;
		private string _formato = null;
		private int _tamanho = 000;
		private int _decimal = 000;
		private int _inicio = 000;
		private int _final = 000;

		private string _descricao = null;
		/// <summary>
		/// Holds the default attribute text exactly as read, with no parsing or trimming.
		/// </summary>
		private string _default = null;

		public int Coluna
		{
			get { return this._codigo; }
			set { this._codigo = value; }
		}

		public string Colname
		{
			get { return this._colname; }
			set { this._colname = value; }
		}

		public string Tipo
		{
			get { return this._tipo; }
			set { this._tipo = value; }
		}

		public string Formato
		{
			get { return this._formato; }
			set { this._formato = value; }
		}

		public int Tamanho
		{
			get { return this._tamanho; }
			set { this._tamanho = value; }
		}

		public int Decimal
		{
			get { return this._decimal; }
			set { this._decimal = value; }
		}

		public int Inicio
		{
			get { return this._inicio; }
			set { this._inicio = value; }
		}

		public int Final
		{
			get { return this._final; }
			set { this._final = value; }
		}

		public string Descricao
		{
			get { return this._descricao; }
			set { this._descricao = value; }
		}

		public string Default
		{
			get { return this._default; }
			set { this._default = value; }
		}

		#endregion
	}
}

/*
 * Holds one change to a product's quantity as a serializable set of properties. It stores the
 * quantity before and after, each with a parallel Cx figure, plus a reason, the date with a
 * separate time string, the user's credential and the company. No logic runs here, and every
 * setter stores the value as given.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis;

namespace GalraRex.DominioProblema.Estoque
{
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
    using JalteTia.Seguranca.Interfaces;
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

    /// <summary>
	/// Descrição resumida de AcertaEstoque.
	/// </summary>
	[System.Serializable]
	public class AcertaEstoque : IAcertaEstoque
	{
		#region Atributos

		private IProduto _produto;
		/// <summary>
		/// The four decimal quantities are independent. Nothing keeps the Cx figures in step with
		/// the plain ones or checks that before and after differ.
		/// </summary>
		private decimal _quantidadeAnterior;
        private decimal _quantidadeAnteriorCx;
        private decimal _quantidadeAlterada;
        private decimal _quantidadeAlteradaCx;
		private string _motivo;
		private System.DateTime _data;
		/// <summary>
		/// Kept as text beside Data, so nothing checks that the two describe the same moment.
		/// </summary>
		private string _horario;
		private ICredencial _usuario;
		private IEmpresa _empresa;
      
		#endregion

		#region Propriedades


		public IProduto Produto
		{
			get { return _produto; }
			set { _produto = value; }
		}

        public decimal QuantidadeAnterior
        {
            get { return _quantidadeAnterior; }
            set { _quantidadeAnterior = value; }
        }

        public decimal QuantidadeAnteriorCx
        {
            get { return _quantidadeAnteriorCx; }
            set { _quantidadeAnteriorCx = value; }
        }

        public decimal QuantidadeAlterada
		{
			get { return _quantidadeAlterada; }
			set { _quantidadeAlterada = value; }
		}

        public decimal QuantidadeAlteradaCx
        {
            get { return _quantidadeAlteradaCx; }
            set { _quantidadeAlteradaCx = value; }
        }

		public string Motivo
		{
			get { return _motivo; }
			set { _motivo = value; }
		}

		public System.DateTime Data
		{
			get { return _data; }
			set { _data = value; }
		}

		public string Horario
		{
			get { return _horario; }
			set { _horario = value; }
		}

		public ICredencial Usuario
		{
			get { return _usuario; }
			set { _usuario = value; }
		}

		public DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa Empresa
		{
			get { return _empresa; }
			set { _empresa = value; }
		}

		#endregion
	}
}

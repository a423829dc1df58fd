using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.DominioProblema.Movimentacao
{
	/// <summary>
	/// Classe de implementação do domínio da Venda.
	/// </summary>
	[Serializable()]
	[JalteTia.Anotadores.Criacao.InterfaceReferenciaAttribute(typeof(PrototipoCriador.Interfaces.DominioProblema.IVenda))]
    public class Venda : Movimentacao, IVenda
	{
		#region Atributos
		private long _numeroNota;
		private string _serieNota;
		private long _numeroCupom;
		private string _serieCupom;
		#endregion

		#region Propriedades

		/// <summary>
		/// Propriedade que retorna ou seta o número da nota a que se refere esta venda.
		/// </summary>
		public long NumeroNota
		{
			get
			{
				return _numeroNota;
			}
			set
			{
				_numeroNota = value;
			}
		}

		/// <summary>
		/// Propriedade que retorna ou seta a série da nota a que se refere esta venda.
		/// </summary>
		public string SerieNota
		{
			get
			{
				return _serieNota;
			}
			set
			{
				_serieNota = value;
			}
		}

		/// <summary>
		/// Propriedade que retorna ou seta o número do cupom a que se refere esta venda.
		/// </summary>
		public long NumeroCupom
		{
			get
			{
				return _numeroCupom;
			}
			set
			{
				_numeroCupom = value;
			}
		}

		/// <summary>
		/// Propriedade que retorna ou seta a série do cupom a que se refere esta venda.
		/// </summary>
		public string SerieCupom
		{
			get
			{
				return _serieCupom;
			}
			set
			{
				_serieCupom = value;
			}
		}

        /// <summary>
        /// Propriedade que retorna o nome da empresa a que se refere esta venda.
        /// </summary>
        public string NomeEmpresa
        {
            get
            {
                // Throws if Empresa is null; the same holds for Cliente and its Pessoa, and for
                // Vendedor, below.
                return Empresa.Nome;
            }
        }

        /// <summary>
        /// Propriedade que retorna o nome do cliente a que se refere esta venda.
        /// </summary>
        public string NomeCliente
        {
            get
            {
                return Cliente.Pessoa.Nome;
            }
        }

        /// <summary>
        /// Propriedade que retorna o nome do vendedor a que se refere esta venda.
        /// </summary>
        public string NomeVendedor
        {
            get
            {
                return Vendedor.Nome;
            }
        }

        /// <summary>
        /// Numeração da Rps do serviço de saida.
        /// </summary>
        public long NumeracaoRps { get; set; }

        /// <summary>
        /// Número da nota do serviço de saida
        /// </summary>
        public long NumeroNotaServico { get; set; }
        #endregion

        #region Métodos
        /// <summary>
        /// Same equality rule as quotes: company plus sequence, and a null left side equals only
        /// null.
        /// </summary>
        public static bool operator ==(Venda ven, object obj)
		{
			if (ReferenceEquals(ven, null))
				return ReferenceEquals(obj, null);

			return ven.Equals(obj);
		}

		public static bool operator !=(Venda ven, object obj)
		{
            return !(ven == obj);
		}

		public override bool Equals(object obj)
		{
			bool p = false;

			// Accepts any IVenda implementation, so instances of different classes can be equal.
			if (obj is IVenda)
			{
				p = (obj as IVenda).Empresa.Equals(Empresa);
				p = p && (obj as IVenda).Sequencia.Equals(this.Sequencia);

				return p;
			}

            return p;
		}

		/// <summary>
		/// Uses sequence alone; consistent with Equals, since equal sales share a sequence.
		/// </summary>
		public override int GetHashCode()
		{
			return Sequencia.GetHashCode();
		}

		public override string ToString()
		{
			// The format groups thousands and keeps two decimals, e.g. 1234567.5 becomes
			// "1,234,567.50" under an invariant-style culture; separators follow the current
			// culture.
			return "Cliente: " + Cliente.Pessoa.Nome + " - Total Venda: " + string.Format("{0:##,###,##0.00}", ValorTotal);
		}

		#endregion
	}
}

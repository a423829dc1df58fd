/*
 * Models a budget movement on top of Movimentacao, adding the number of the order created from it,
 * and gives it value identity. The == and != operators delegate to Equals, which compares company
 * and sequence, and GetHashCode uses the sequence alone.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
	/// <summary>
	/// Classe de implementação do domínio da Orçamento
	/// </summary>
	[Serializable()]
	[JalteTia.Anotadores.Criacao.InterfaceReferenciaAttribute(typeof(PrototipoCriador.Interfaces.DominioProblema.IOrcamento))]
    public class Orcamento : Movimentacao, IOrcamento
	{

		#region Atributos

		private long _numeroPedido;
		private string _status;

		#endregion

		#region Propriedades

        /// <summary>
        /// Propriedade que armazena o numero do pedido criado apartir de um orçamento
        /// </summary>
		public long NumeroPedido
		{
			get
			{
                return _numeroPedido;
			}
			set
			{
                _numeroPedido = value;
			}
		}

		#endregion

		#region Métodos

		public static bool operator ==(Orcamento orc, object obj)
		{
			// A null left side equals only a null right side, so Equals is never invoked on a null
			// instance.
			if (ReferenceEquals(orc, null))
				return ReferenceEquals(obj, null);

			return orc.Equals(obj);
		}

		public static bool operator !=(Orcamento orc, object obj)
		{
            return !(orc == obj);
		}

		public override bool Equals(object obj)
		{
			bool p = false;

			if (obj is IOrcamento)
			{
				p = (obj as IOrcamento).Empresa.Equals(Empresa);
				p = p && (obj as IOrcamento).Sequencia.Equals(this.Sequencia);

				return p;
			}

			return p;
		}


		public override int GetHashCode()
		{
			// Hashing on the sequence alone stays consistent with Equals, because objects equal by
			// company and sequence always share a sequence.
			return Sequencia.GetHashCode();
		}

		#endregion
	}
}

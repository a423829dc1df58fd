/*
 * Product group identified by a string code, with a name and an integer status; equality and
 * hashing use Codigo only.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System;

namespace GalraRex.DominioProblema.Logistica
{
	[Serializable]
	public class GrupoProduto : IGrupoProduto
	{
		private string _codigo;
		private string _nome;
		private int _status;

		public string Codigo
		{
			get { return _codigo; }
			set { _codigo = value; }
		}

		public string Nome
		{
			get { return _nome; }
			set { _nome = value; }
		}

		public int Status
		{
			get { return _status; }
			set { _status = value; }
		}

		public override bool Equals(object obj)
		{
			bool retorno = false;
			if (obj is IGrupoProduto)
			{
				// Matches any IGrupoProduto with equal code text, case-sensitive; it throws
				// NullReferenceException when the other group's Codigo is null.
				retorno = ((obj as IGrupoProduto).Codigo.Equals(Codigo));
			}
			return retorno;
		}

		public override int GetHashCode()
		{
			// A null Codigo makes hashing throw, so groups need a code before they go into hashed
			// collections.
			return Codigo.GetHashCode();
		}
	}
}

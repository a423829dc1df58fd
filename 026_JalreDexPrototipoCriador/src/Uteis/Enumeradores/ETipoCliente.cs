using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
	[Serializable]
	public class ETipoCliente : EnumeradorAbstrato<ETipoCliente>
	{
		protected ETipoCliente(object Id, string Descricao) : base(Id, Descricao) { }

		protected ETipoCliente(object Id) : base(Id) { }

		public static ETipoCliente Revendedor
		{
			get { return new ETipoCliente(Id: (short)1, Descricao: "Revendedor"); }
		}

		public static ETipoCliente Consumidor
		{
			get { return new ETipoCliente(Id: (short)2, Descricao: "Consumidor"); }
		}

		public static ETipoCliente Todos
		{
			get { return new ETipoCliente(Id: (short)3, Descricao: "Todos");  }
		}
	}
}

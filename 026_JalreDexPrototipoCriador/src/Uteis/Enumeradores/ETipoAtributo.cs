/*
 * Enumerator for how an attribute is presented. Its Ids are the strings "1" and "2" rather than
 * numbers, and each getter returns a freshly built instance.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
	[Serializable]
	public class ETipoAtributo : EnumeradorAbstrato<ETipoAtributo>
	{
		protected ETipoAtributo(object Id, string Descricao) : base(Id, Descricao) { }

		protected ETipoAtributo(object Id) : base(Id) { }

		public static ETipoAtributo CaixaSelecao
		{
			get { return new ETipoAtributo(Id: "1", Descricao: "Caixa de Seleção"); }
		}

		public static ETipoAtributo ListaInfomacoes
		{
			get { return new ETipoAtributo(Id: "2", Descricao: "Lista de Infomações"); }
		}
	}
}

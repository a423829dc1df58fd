using System;
using JalteTia.Enumeradores;
namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ETipoCliente : EnumeradorAbstrato<ETipoCliente>
    {
        protected ETipoCliente(object Id, string Descricao)
            : base(Id, Descricao)
        {
        }

        protected ETipoCliente(object Id)
            : base(Id)
        {
        }

        public static ETipoCliente Revendedor
        {
            get { return new ETipoCliente((short)1, "Revendedor"); }
        }

        public static ETipoCliente Consumidor
        {
            get { return new ETipoCliente((short)2, "Consumidor"); }
        }

        public static ETipoCliente Todos
        {
            get { return new ETipoCliente((short)3, "Todos"); }
        }
    }
}

using System;
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Each property builds a new instance per read.
    /// </summary>
    [Serializable]
    public class ETipoAtributo : EnumeradorAbstrato<ETipoAtributo>
    {
        /// <summary>
        /// Construtor de Escopos de DE Entidades
        /// </summary>
        /// <param name="Id">ID - String</param>
        /// <param name="Descricao">Descriçaõ do Item - String</param>
        protected ETipoAtributo(object Id, string Descricao) : base(Id, Descricao) { }

        /// <summary>
        /// No Protegido do Metodo Construtor 
        /// </summary>
        /// <param name="Id">ID - String</param>
        protected ETipoAtributo(object Id) : base(Id) { }

        /// <summary>
        /// Valor de ID = '1';
        /// </summary>
        public static ETipoAtributo CaixaSelecao
        {
            // Codes are strings ("1", "2"), unlike the long codes of ETipoDesconto. A lookup with
            // the int 1 carries a different type.
            get { return new ETipoAtributo("1", "Caixa de Seleção"); }
        }

        /// <summary>
        /// Valor de ID = '2';
        /// </summary>
        public static ETipoAtributo ListaInfomacoes
        {
            get { return new ETipoAtributo("2", "Lista de Infomações"); }
        }
    }
}

using System;
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ETipoDesconto : EnumeradorAbstrato<ETipoDesconto>
    {
        /// <summary>
        /// Construtor de Escopos de DE Entidades
        /// </summary>
        /// <param name="id">ID - Long</param>
        /// <param name="descricao">Descriçaõ do Item - String</param>
        protected ETipoDesconto(object id, string descricao) : base(id, descricao) { }

        /// <summary>
        /// No Protegido do Metodo Construtor 
        /// </summary>
        /// <param name="id">ID - Long</param>
        protected ETipoDesconto(object id) : base(id) { }

        /// <summary>
        /// Valor de ID = "1";
        /// </summary>
        public static ETipoDesconto Percentual
        {
            // The stored codes are long (1L, 2L), not strings. ValorAbsoluto is described as EM
            // REAIS: an amount in currency rather than a percentage.
            get { return new ETipoDesconto(1L, "PERCENTUAL"); }
        }

        /// <summary>
        /// Valor de ID = "2";
        /// </summary>
        public static ETipoDesconto ValorAbsoluto
        {
            get { return new ETipoDesconto(2L, "EM REAIS"); }
        }
    }
}

/*
 * Distinguishes a person's main data (id 1) from billing data (id 2); DadosPessoaMbl stores this
 * type through its Int16 TipoDadosPessoa property.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class ETipoDadosPessoa : EnumeradorAbstrato<ETipoDadosPessoa>
    {
        public ETipoDadosPessoa(object id, string descricao) : base(id, descricao) { }
        public ETipoDadosPessoa(object id) : base(id) { }

        public static ETipoDadosPessoa Principal { get { return new ETipoDadosPessoa((Int16)1, "Principal"); } }
        public static ETipoDadosPessoa Cobranca { get { return new ETipoDadosPessoa((Int16)2, "Cobranca"); } }
    }
}

/*
 * Person types with Int16 ids 1 to 5. PessoaMbl stores one of these values and reports Fisica, id
 * 1, when none has been set.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    public class ETipoPessoa : EnumeradorAbstrato<ETipoPessoa>
    {
        public ETipoPessoa(object id, string descricao) : base(id, descricao) { }
        public ETipoPessoa(object id) : base(id) { }

        /// <summary>
        /// PessoaMbl falls back to this value's identifier when its own value is null.
        /// </summary>
        public static ETipoPessoa Fisica { get { return new ETipoPessoa((Int16)1, "Fisica"); } }
        public static ETipoPessoa Juridica { get { return new ETipoPessoa((Int16)2, "Juridica"); } }
        public static ETipoPessoa OrgaoPublico { get { return new ETipoPessoa((Int16)3, "OrgaoPublico"); } }
        public static ETipoPessoa ProdutorRural { get { return new ETipoPessoa((Int16)4, "ProdutorRural"); } }
        public static ETipoPessoa Outro { get { return new ETipoPessoa((Int16)5, "Outro"); } }
    }
}

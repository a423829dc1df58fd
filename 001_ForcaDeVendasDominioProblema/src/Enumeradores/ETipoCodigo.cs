/*
 * Lists the three kinds of identifier a record can carry, with ids 1 to 3 boxed as Int16. Each
 * property read creates a new instance.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    public class ETipoCodigo : EnumeradorAbstrato<ETipoCodigo>
    {
        public ETipoCodigo(object id) : base(id) { }
        public ETipoCodigo(object id, string descricao) : base(id, descricao) { }

        public static ETipoCodigo IdMobilidade { get { return new ETipoCodigo((Int16)1, "IdMobilidade"); } }
        public static ETipoCodigo IdMiddleware { get { return new ETipoCodigo((Int16)2, "IdMiddleware"); } }
        public static ETipoCodigo IdRetaguarda { get { return new ETipoCodigo((Int16)3, "IdRetaguarda"); } }
    }
}

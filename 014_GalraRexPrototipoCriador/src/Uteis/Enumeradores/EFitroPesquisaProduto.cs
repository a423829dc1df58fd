/*
 * Defines the product search filters by code and by description, each built anew on every read.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class EFitroPesquisaProduto : EnumeradorAbstrato<EFitroPesquisaProduto>
    {
        public EFitroPesquisaProduto(int Codigo, string Descricao) : base(Codigo, Descricao) { }

        public static EFitroPesquisaProduto Codigo
        {
            get { return new EFitroPesquisaProduto(1, "Codigo"); }
        }

        /// <summary>
        /// new hides the inherited Descricao member.
        /// </summary>
        public static new EFitroPesquisaProduto Descricao
        {
            get { return new EFitroPesquisaProduto(2, "Descricao"); }
        }
    }
}

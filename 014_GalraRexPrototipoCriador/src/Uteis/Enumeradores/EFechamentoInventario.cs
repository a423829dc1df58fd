/*
 * Defines the inventory closing states as enumerator values with integer codes 1 to 3. Each getter
 * returns a fresh instance.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class EFechamentoInventario : EnumeradorAbstrato<EFechamentoInventario>
    {
        protected EFechamentoInventario(object codigo, string nome) : base(codigo, nome) { }

        protected EFechamentoInventario(object codigo) : base(codigo) { }

        public static EFechamentoInventario Pendente
        {
            get { return new EFechamentoInventario(1, "Pendente"); }
        }

        public static EFechamentoInventario Fechado
        {
            get { return new EFechamentoInventario(2, "Fechado"); }
        }
        public static EFechamentoInventario FechamentoAntigo
        {
            // nameof makes the stored name the text "FechamentoAntigo", so renaming this property
            // also changes that name.
            get { return new EFechamentoInventario(3, nameof(FechamentoAntigo)); }
        }
    }
}

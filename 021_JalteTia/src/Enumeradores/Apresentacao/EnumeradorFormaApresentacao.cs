/*
 * Enumerates the ways a screen can be presented: modal dialog (1), foreground form (2) and other
 * (3). Each static property returns a new instance on every read, so two reads of the same
 * property are distinct objects.
 */
namespace JalteTia.Enumeradores.Apresentacao
{
    public class EnumeradorFormaApresentacao : EnumeradorAbstrato<EnumeradorFormaApresentacao>
    {
        public EnumeradorFormaApresentacao(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EnumeradorFormaApresentacao(object id)
            : base(id)
        {
        }

        public static EnumeradorFormaApresentacao Dialogo
        {
            get { return new EnumeradorFormaApresentacao(1, "Dialogo Sempre Visivel - Modal"); }
        }

        public static EnumeradorFormaApresentacao Formulario
        {
            get { return new EnumeradorFormaApresentacao(2, "Formulario Primeiro Plano"); }
        }

        public static EnumeradorFormaApresentacao Outros
        {
            get { return new EnumeradorFormaApresentacao(3, "Outros"); }
        }
    }
}

/*
 * Enumerates how mandatory a field is, using short string ids: "O" obligatory, "OC" conditionally
 * obligatory, "F" optional and "N" not applicable. Each property read builds a new instance.
 */
namespace JalteTia.Enumeradores.DominioProblema
{
    public class EnumeradorObrigatoriedade : EnumeradorAbstrato<EnumeradorObrigatoriedade>
    {
        public EnumeradorObrigatoriedade(object Id, string Descricao)
            : base(Id, Descricao)
        {
        }

        public EnumeradorObrigatoriedade(object Id) : base(Id)
        {

        }

        public static EnumeradorObrigatoriedade Obrigatorio
        {
            // The ids are strings, so lookups must use these exact codes rather than numbers.
            get { return new EnumeradorObrigatoriedade("O", "Obrigatorio"); }
        }

        public static EnumeradorObrigatoriedade ObrigatorioCondicionado
        {
            get { return new EnumeradorObrigatoriedade("OC", "ObigatorioCondicionado"); }
        }

        public static EnumeradorObrigatoriedade Facultativo
        {
            get { return new EnumeradorObrigatoriedade("F", "Facultativo"); }
        }

        public static EnumeradorObrigatoriedade NaoSeAplica
        {
            get { return new EnumeradorObrigatoriedade("N", "Não se aplica"); }
        }

    }
}

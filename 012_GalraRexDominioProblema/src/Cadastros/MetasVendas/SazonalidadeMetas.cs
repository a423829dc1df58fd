/*
 * Holds a sales target seasonality and converts its type between the enum and its display text.
 * DefinirTipoPelaDescricao and ObterTipoPorExtenso use the same six spellings, so text produced by
 * one is read back by the other.
 */
namespace GalraRex.DominioProblema.Cadastros.MetasVendas
{
    public class SazonalidadeMetas
    {
        public long Codigo { get; set; }
        public ETipoSazonalidadeMetas Tipo { get; set; }
        public string Descricao { get; set; }

        /// <summary>
        /// Matching is exact and case-sensitive. For example, "anual", null or any unknown text
        /// matches no case, so Tipo keeps its previous value instead of being reset.
        /// </summary>
        public void DefinirTipoPelaDescricao(string tipo)
        {
            switch (tipo)
            {
                case "Anual":
                    Tipo = ETipoSazonalidadeMetas.Anual;
                    break;
                case "Semestral":
                    Tipo = ETipoSazonalidadeMetas.Semestral;
                    break;
                case "Trimestral":
                    Tipo = ETipoSazonalidadeMetas.Trimestral;
                    break;
                case "Bimestral":
                    Tipo = ETipoSazonalidadeMetas.Bimestral;
                    break;
                case "Mensal":
                    Tipo = ETipoSazonalidadeMetas.Mensal;
                    break;
                case "Semanal":
                    Tipo = ETipoSazonalidadeMetas.Semanal;
                    break;
            }
        }

        /// <summary>
        /// Returns the same spelling that DefinirTipoPelaDescricao accepts for each of the six
        /// types.
        /// </summary>
        public string ObterTipoPorExtenso()
        {
            switch (Tipo)
            {
                case ETipoSazonalidadeMetas.Anual:
                    return "Anual";
                case ETipoSazonalidadeMetas.Semestral:
                    return "Semestral";
                case ETipoSazonalidadeMetas.Trimestral:
                    return "Trimestral";
                case ETipoSazonalidadeMetas.Bimestral:
                    return "Bimestral";
                case ETipoSazonalidadeMetas.Mensal:
                    return "Mensal";
                case ETipoSazonalidadeMetas.Semanal:
                    return "Semanal";
            }

            // Reached only when Tipo holds a value outside the six cases, such as a cast integer
            // with no named member.
            return "";
        }
    }
}

/*
 * Builds the form for a dynamic controller; the presentation manager calls it and then shows the
 * result.
 */
using JalteTia.Apresentacao.Win.Dinamica;

namespace JalteTia.Apresentacao.Dinamica
{
    public abstract class ConstrutorAbstratoApresentacaoDinamica
    {
        public abstract FormularioBaseApresentacaoDinamica ObtenhaFormulario(ControladorAbstratoApresentacaoDinamica controlador);
    }
}

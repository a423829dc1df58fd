/*
 * Whether a field must be filled: Obrigatorio is zero and Opcional is one.
 */
using JalteTia.Enumeradores;

namespace JalteTia.Enumeradores.DominioProblema
{
    public enum EnumeradorPreenchimento
    {
        Obrigatorio = 0,
        Opcional = 1
    }
}

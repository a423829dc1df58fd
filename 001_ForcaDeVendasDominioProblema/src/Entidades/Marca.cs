/*
 * Persistent brand entity that adds no members to ObjetoPersistente.
 */
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    public class Marca : ObjetoPersistente
    {
    }
}

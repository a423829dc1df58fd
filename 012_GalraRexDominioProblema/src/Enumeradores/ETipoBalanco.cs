/*
 * Lists how stock counts are combined, by summing them or by choosing one, each with display text.
 */
using System.ComponentModel;

namespace GalraRex.DominioProblema.Enumeradores
{
    public enum ETipoBalanco
    {
        [Description("Somar Contagens")]
        SomarContagens = 0,
        [Description("Selecionar a Contagem")]
        SelecionarContagem = 1
    }
}

/*
 * Holds a service order and a title to print, with the order created at construction so it does
 * not start null.
 */
using GalraRex.DominioProblema.Movimentacao;

namespace GalraRex.DominioProblema.Relatorios
{
    public class ImpressaoOSTermica
    {
        public OrdemServico OrdemServico { get; set; }

        public string Titulo { get; set; }

        public ImpressaoOSTermica()
        {
            OrdemServico = new OrdemServico();
        }
    }
}

/*
 * Contract for a screen driven by state. Each Status method switches mode, and the screen keeps
 * its current and previous state and exposes a base toolstrip.
 */
using JalteTia.Enumeradores.Apresentacao;
using System.Windows.Forms;
using System.ComponentModel;

namespace JalteTia.Apresentacao.Interfaces
{
    public interface IControladoPorEstados
    {
        EnumeradorStatusTela StatusAtual { get; set; }
        EnumeradorStatusTela StatusAnterior { get; set; }

        /// <summary>
        /// These attributes let the designer show the toolstrip and serialize its contents rather
        /// than the reference.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(true)]
        ToolStrip ToolStripBase { get; }

        void StatusNeutro();
        void StatusEdicao();
        void StatusInsercao();
        void StatusObservacao();
        void StatusExclusao();
    }
}

using System.Windows.Forms;

namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    /// Tree node that carries the object it shows (its text is the object's ToString); two nodes
    /// are equal when they carry equal objects, so a node made from a value finds its twin in a
    /// tree.
    /// </summary>
    public class SbTreeNode : TreeNode
    {
        public SbTreeNode(object valor) : base(valor == null ? string.Empty : valor.ToString())
        {
            Valor = valor;
        }

        public object Valor { get; set; }

        public override bool Equals(object obj)
        {
            SbTreeNode outro = obj as SbTreeNode;
            return outro != null && object.Equals(Valor, outro.Valor);
        }

        public override int GetHashCode()
        {
            return Valor == null ? 0 : Valor.GetHashCode();
        }
    }
}

/*
 * Returns the index of the first combo item whose text equals valor exactly, case included, or -1
 * when none does.
 */
using MetroFramework.Controls;

namespace JalteTia.Utilitarios
{
    public abstract class UtilitarioTela
    {
        public static int ObterIndiceComboBox(MetroComboBox combo, string valor)
        {
            var retorno = 
                -1;
            for (var i = 0; i < combo.Items.Count; i++)
            {
                if (combo.Items[i].ToString() == valor)
                {
                    return i;
                }
            }
            return retorno;
        }
    }
}

/*
 * Makes a text box behave as a money field with two decimals: FormateCurrency shows 0 in N2 format
 * and attaches a key filter and a leave handler. The filter lets through digits, one decimal
 * separator, Enter and Backspace, and on leaving, the text is parsed and reformatted.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Utilidades
{
    public class UtilidadesFormatacao
    {
        public static void FormateCurrency(TextBox txtbox)
        {
            txtbox.Text = 0.ToString("N2");
            txtbox.Leave += txtbox_Leave;
            txtbox.KeyPress+=txtbox_KeyPress;
        }

        private static void txtbox_Leave(object sender, EventArgs e)
        {
            double valor = 0;
            // Parsing uses the current culture; text that fails to parse leaves valor at 0, so the
            // box shows 0 in N2 format.
            double.TryParse(((TextBox)sender).Text, out valor);
            ((TextBox)sender).Text = valor.ToString("N2");
        }

        private static void txtbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Period and comma both become a comma, but only while no comma is present; setting
            // KeyChar to '\0' drops the key.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == 13 || e.KeyChar == 8))
            {

                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if (!((TextBox)sender).Text.Contains(','))
                    {
                        e.KeyChar = ',';
                    }
                    else
                    {
                        e.KeyChar = '\0';
                    }
                }

            }
            else
            {
                e.KeyChar = '\0';
            }
        }

    }
}

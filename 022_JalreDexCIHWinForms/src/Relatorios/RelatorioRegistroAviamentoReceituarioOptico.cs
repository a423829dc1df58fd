using System.Collections.Generic;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms.Relatorios
{
    /// <summary>
    /// The book of optical prescription dispensing records: one entry per service order item, with
    /// patient, prescriber, lens and the far and near prescription.
    /// </summary>
    public class RelatorioRegistroAviamentoReceituarioOptico : VisualizadorRelatorio, IRelatorioRegistroAviamentoReceituarioOptico
    {
        private const string Titulo = "Livro de Registro de Aviamento de Receituário Óptico";

        /// <summary>
        /// With preview the book is shown; otherwise it is saved as file nome in the folder local.
        /// </summary>
        public void ApresenteRegistros(IList<IRegistroAviamentoReceituarioOptico> listaRegistros, string local, string nome, bool preview)
        {
            List<string> linhas = new List<string>();
            foreach (IRegistroAviamentoReceituarioOptico registro in listaRegistros)
            {
                linhas.Add(string.Format("OS {0}  Registro {1}  Entrega {2}", registro.NumeroOS, Data(registro.DataRegistro), Data(registro.DataEntrega)));
                linhas.Add("  Paciente: " + registro.NomePaciente + "  " + registro.EnderecoPaciente);
                linhas.Add("  Prescritor: " + registro.Prescritor + "  Reg.: " + registro.RegPrescritor);
                linhas.Add("  Meio compensatório: " + registro.MeioCompensatorio + "  Lente: " + registro.TipoLente + "  Marca: " + registro.MarcaLente);
                linhas.Add("  Longe " + Olhos(registro.Longe));
                linhas.Add("  Perto " + Olhos(registro.Perto));
                linhas.Add(string.Empty);
            }
            if (preview)
                Apresente(Titulo, linhas);
            else
                Salve(local, nome, Titulo, linhas);
        }
    }
}

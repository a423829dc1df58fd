using System.Drawing;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.CIH_WinForms;

namespace GalraRex.CIH_WinForms.Papel
{
    /// <summary>Customer search, by a filter and the kind of customer.</summary>
    public class PesquisaClienteLegado : PesquisaCadastroBase<IClienteLegado>, IPesquisaClienteLegado
    {
        private readonly IControladorPesquisaClienteLegado _controlador;
        /// <summary>
        /// DropDownList style allows only listed values, so free text cannot replace the selection.
        /// </summary>
        private readonly ComboBox cbxTipoCliente = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 331), Size = new Size(130, 21), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };

        public PesquisaClienteLegado()
            : base("Pesquisa de Clientes", "RazaoSocial", EFiltrosPesquisa.RazaoSocial, EFiltrosPesquisa.NomeFantasia, EFiltrosPesquisa.Codigo, EFiltrosPesquisa.CpfCnpj, EFiltrosPesquisa.Cidade)
        {
            foreach (ETipoCliente tipo in ETipoCliente.ObtenhaTodos())
                cbxTipoCliente.Items.Add(tipo);
            cbxTipoCliente.SelectedItem = ETipoCliente.Todos;
            Controls.Add(cbxTipoCliente);
            // Created after the dropdown is filled and added to the form.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaClienteLegado(this);
        }

        public override void ExecutaConsulta()
        {
            _controlador.PesquisaCliente();
        }

        public ETipoCliente TipoClienteSelecionado()
        {
            return (ETipoCliente)cbxTipoCliente.SelectedItem;
        }

        public object FonteDados
        {
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}

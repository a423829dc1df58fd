using GalraRex.Controle.Controladores.Logistica;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Movimentacao;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Logistica
{
    /// <summary>
    /// Movement of a product by its grade: one row per colour and size, where the quantity that
    /// enters or leaves each size is typed. Confirming saves one grade movement per size with a
    /// quantity, linked to the given movement code (0: no link), and ends the dialog; the saved
    /// movements stay readable in Movimento.
    /// </summary>
    public partial class TelaEntradaSaidaGrade : MetroForm
    {
        private readonly ControladorCaracteristicaProduto controlador = new ControladorCaracteristicaProduto();
        private readonly EStatusMovimentoCaracteristica status;
        private readonly long codigoVinculoMovimento;

        /// <summary>
        /// One entry per grid row, in the same order; an entry with no quantity is not saved.
        /// </summary>
        public List<MovimentoCaracteristicaProduto> Movimento { get; private set; }

        public TelaEntradaSaidaGrade(string codigoProduto, string descricaoProduto, EStatusMovimentoCaracteristica status, long codigoVinculoMovimento)
        {
            InitializeComponent();

            this.status = status;
            this.codigoVinculoMovimento = codigoVinculoMovimento;
            Movimento = new List<MovimentoCaracteristicaProduto>();

            txtProduto.Text = codigoProduto + " - " + descricaoProduto;
            txtStatus.Text = status.ToString();
            PreencherGrade(controlador.OterCaracteristicaProdutoPorProduto(codigoProduto));
        }

        private void PreencherGrade(CaracteristicaProduto caracteristica)
        {
            gridGrade.Rows.Clear();
            Movimento.Clear();

            if (caracteristica == null || caracteristica.Cores == null)
                return;

            foreach (CaracteristicaCor cor in caracteristica.Cores)
            {
                foreach (CaracteristicaTamanho tamanho in cor.Tamanhos ?? new List<CaracteristicaTamanho>())
                {
                    gridGrade.Rows.Add(cor.ToString(), tamanho.Tamanho, tamanho.QuantidadeEstoque.ToString("N2"), "");
                    Movimento.Add(new MovimentoCaracteristicaProduto()
                    {
                        CodigoCaracteristica = tamanho.CodigoCaracterisitaTamanho,
                        Status = status,
                        CodigoVinculoMovimento = codigoVinculoMovimento
                    });
                }
            }
        }

        /// <summary>
        /// Reads the typed quantities into Movimento; the first row that is not a number is
        /// reported and nothing is saved.
        /// </summary>
        private Retorno LerQuantidades()
        {
            decimal quantidade;
            bool informada = false;

            for (int i = 0; i < gridGrade.Rows.Count; i++)
            {
                string texto = Convert.ToString(gridGrade.Rows[i].Cells[colQuantidade.Index].Value);

                if (texto == "")
                {
                    Movimento[i].Quantidade = 0;
                    continue;
                }

                if (!decimal.TryParse(texto, out quantidade) || quantidade < 0)
                    return new Retorno(false, "A quantidade do tamanho " + gridGrade.Rows[i].Cells[colTamanho.Index].Value + " deve ser numérica!");

                Movimento[i].Quantidade = quantidade;
                informada |= quantidade > 0;
            }

            if (!informada)
                return new Retorno(false, "Nenhuma quantidade informada!");

            return new Retorno(true);
        }

        private void Confirmar()
        {
            gridGrade.EndEdit();
            Retorno retorno = LerQuantidades();

            if (!retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, retorno.Mensagem);
                return;
            }

            retorno = controlador.Salvar(Movimento.FindAll(m => m.Quantidade > 0));

            if (retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemInformativa(this, retorno.Mensagem);
                DialogResult = DialogResult.OK;
            }
            else
                UtilitarioMensagens.MostrarMensagemErro(this, retorno.Mensagem);
        }

        private void bConfirmar_Click(object sender, EventArgs e)
        {
            Confirmar();
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Collector screen for counting a balance item by barcode. It holds the scanned code, its
 * description, and Saldo and Contagem as decimals. It moves focus between the barcode and count
 * fields and exposes the current IContagemBalanco.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Estoque
{
    public interface ITelaColetorEstoque : ITela
    {
        string DescricaoBalanco { get; set; }

        string CodigoBarras { get; set; }

        string Descricao { get; set; }

        string Lancado { get; set; }

        decimal Saldo { get; set; }

        decimal Contagem { get; set; }

        bool LancamentoDireto { get; set; }

        void FocusCodigoBarra();

        void FocusContagem();

        IContagemBalanco RetornaContagem { get; }
    }
}

/*
 * Declares a screen controller contract in which the payment, receipt, carrier and driver searches
 * each come as a pair: a parameterless call and an overload that takes a search screen. The
 * receipt overload takes the same IPesquisaFormaPagamento screen type as the payment overload. The
 * note search, save and delete return bool. Every other member is a command with no result.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao
{
    public interface IControladorCadastroNotaFiscal
    {
        void PesquisarFormaPagamento();
        void PesquisarFormaPagamento(CIH.Tesouraria.IPesquisaFormaPagamento tela);

        void PesquisarFormaRecebimento();
        void PesquisarFormaRecebimento(CIH.Tesouraria.IPesquisaFormaPagamento tela);

        void PesquisarTransportadora();
        void PesquisarTransportadora(CIH.Papel.Pesquisa.IPesquisaTransportadora tela);

        void PesquisarMotorista();
        /// <summary>
        /// The driver search takes an employee search screen (IPesquisaFuncionario) rather than a
        /// screen type of its own.
        /// </summary>
        void PesquisarMotorista(CIH.Papel.Pesquisa.IPesquisaFuncionario tela);

        bool PesquisaNotaFiscal(CIH.Movimentacao.IPesquisaNotaFiscal telaPesquisa);

        bool SalvarNotaFiscal();

        bool ExcluirNotaFiscal();

        void Limpar();

        void SomenteLeitura();

        void Edicao();

        void Recarregar();

        void PrepararCopia();
    }
}

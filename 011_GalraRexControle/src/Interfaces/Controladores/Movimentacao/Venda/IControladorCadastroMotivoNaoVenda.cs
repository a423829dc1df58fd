/*
 * Combines the three presentation interfaces with an IniciaDados command and a read-write
 * IMotivoNaoVenda property.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda
{
    public interface IControladorCadastroMotivoNaoVenda : IControladorAbstratoApresentacao, IOperacoesTela, IOperacoesBasicas
    {
        void IniciaDados();

        IMotivoNaoVenda MotivoNaoVenda { get; set; }
    }
}

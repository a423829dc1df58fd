/*
 * Declares a CNAE service registration controller over the shared presentation contracts, adding
 * one call that presents the domain on the screen.
 */
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Logistica 
{
    public interface IControladorCadastroCnaeServico : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas 
    {
        void ApresenteDominioNaTela();
    }
}

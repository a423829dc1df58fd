/*
 * Extends the three presentation interfaces with a read-write long CodigoItemRelacionado and an
 * ETipoRelacionadoAoEmail property. It adds void commands to present the selected grid item and
 * the screen itself.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Papel
{
    public interface IControladorEmail : IControladorAbstratoApresentacao, IOperacoesTela, IOperacoesBasicas
    {
        void ApresenteItemSelecionadoNaGridNaTela();

        long CodigoItemRelacionado
        {
            set;
            get;
        }

        void ApresentarTela();

        ETipoRelacionadoAoEmail TipoRelacionadoAoEmail { set; get; }
    }
}

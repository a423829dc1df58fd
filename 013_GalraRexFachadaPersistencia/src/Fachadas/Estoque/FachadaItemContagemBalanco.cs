/*
 * Forwards item count operations to the mapper from
 * CriadorMapeadorEstoque.CrieMapeadorContagemItemBalanco. RetornaListaContagem is the only call
 * that goes through MapeadorBalancoComProxy and gets the inherited ProxyControlador attached.
 * Saving the selected list and posting a count use the plain mapper.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using JalteTia.Distribuicao;
using JalteTia.Persistencia.ConexaoBancoDados;

namespace GalraRex.FachadaPersistencia.Fachadas.Estoque
{
    public class FachadaItemContagemBalanco : ObjetoRemotoAbstrato, IFachadaContagemItemBalanco
    {
        /// <summary>
        /// Builds the mapper through MapeadorItemBalanco below, which returns the item count
        /// mapper. The cast to MapeadorAbstrato throws InvalidCastException for any other mapper
        /// type.
        /// </summary>
        private IMapeadorContagemItemBalanco MapeadorBalancoComProxy()
        {
            IMapeadorContagemItemBalanco mapeador = MapeadorItemBalanco();
            ((MapeadorAbstrato)mapeador).ProxyControlador = ProxyControlador;
            return mapeador;
        }

        private static IMapeadorContagemItemBalanco MapeadorItemBalanco()
        {
            return CriadorMapeadorEstoque.CrieMapeadorContagemItemBalanco();
        }

        public IList<IContagemItemBalanco> RetornaListaContagem(IBalancoEstoque balancoEstoque, IItemBalanco idItemBalanco)
        {
            return MapeadorBalancoComProxy().RetornaListaContagem(balancoEstoque, idItemBalanco);
        }

        public void SalvarListaItemSelecionado(IList<IContagemItemBalanco> listacontagem)
        {
            MapeadorItemBalanco().SalvarListaItemSelecionado(listacontagem);
        }

        public void LancarContagem(IContagemItemBalanco contagemitembalanco)
        {
            MapeadorItemBalanco().LancarContagem(contagemitembalanco);
        }
    }
}

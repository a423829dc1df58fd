/*
 * Forwards the count operations of a balance (open, list, delete, save status, close all) to the
 * mapper from CriadorMapeadorEstoque.CrieMapeadorContagemBalanco, fetched again for every call.
 * None of these calls attaches ProxyControlador to the mapper, unlike the balance and item facades
 * that have a proxy helper.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using JalteTia.Distribuicao;


namespace GalraRex.FachadaPersistencia.Fachadas.Estoque
{
    public class FachadaContagemBalanco : ObjetoRemotoAbstrato, IFachadaContagemBalanco
    {
        /// <summary>
        /// Static helper with no cached instance; each public method calls it exactly once.
        /// </summary>
        private static IMapeadorContagemBalanco MapeadorContagemBalanco()
        {
            return CriadorMapeadorEstoque.CrieMapeadorContagemBalanco();
        }

        public IContagemBalanco AbreContagem(IContagemBalanco contagembalanco)
        {
            return MapeadorContagemBalanco().AbreContagem(contagembalanco);
        }

        public IList<IContagemBalanco> RetornaListaContagem(IBalancoEstoque balanco)
        {
            return MapeadorContagemBalanco().RetornaListaContagem(balanco);
        }

        public void ExcluirContagemBalanco(IContagemBalanco contagemBalanco)
        {
            MapeadorContagemBalanco().ExcluirContagemBalanco(contagemBalanco);
        }

        public void SalvarStatusContagem(IContagemBalanco contagemBalanco)
        {
            MapeadorContagemBalanco().SalvarStatusContagem(contagemBalanco);
        }

        /// <summary>
        /// The whole list goes to the mapper in a single call rather than one call per count.
        /// </summary>
        public void FecharTodasContagens(IList<IContagemBalanco> contagemBalancos)
        {
            MapeadorContagemBalanco().FecharTodasContagens(contagemBalancos);
        }
    }
}

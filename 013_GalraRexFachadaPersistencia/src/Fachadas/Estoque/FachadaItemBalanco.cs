/*
 * Forwards balance item operations (seeding products into a balance, querying items, saving,
 * posting counts and saving barcode imports) to the mapper from
 * CriadorMapeadorEstoque.CrieMapeadorItemBalanco. Only SalvarImportacaoCodigoBarras goes through
 * MapeadorItemBalancoComProxy, which sets the inherited ProxyControlador on the mapper first; the
 * other methods use the mapper as returned. SalvarItemBalanco is overloaded for a list and for a
 * single item, and C# picks the overload from the argument's static type.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using System.Collections;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using JalteTia.Persistencia.ConexaoBancoDados;

namespace GalraRex.FachadaPersistencia.Fachadas.Estoque
{
    public class FachadaItemBalanco : ObjetoRemotoAbstrato, IFachadaItemBalanco
    {
        public void IniciaProdutosBalanco(IBalancoEstoque balanco)
        {
            MapeadorItemBalanco().IniciaProdutosBalanco(balanco);
        }

        public IList<IItemBalanco> ObtemItensBalanco(GalraRex.PrototipoCriador.Uteis.Utilitários.MetaDadosPesquisa dadosPesquisa, IBalancoEstoque balanco)
        {
            return MapeadorItemBalanco().ObtemItensBalanco(dadosPesquisa, balanco);
        }

        public void SalvarItemBalanco(IList<IItemBalanco> listaitembalanco)
        {
            MapeadorItemBalanco().SalvarItemBalanco(listaitembalanco);
        }

        public void SalvarItemBalanco(IItemBalanco itemBalanco)
        {
            MapeadorItemBalanco().SalvarItemBalanco(itemBalanco);
        }

        public void LancarContagem(IItemBalanco itemBalanco, IContagemItemBalanco contagemItemBalanco)
        {
            MapeadorItemBalanco().LancarContagem(itemBalanco, contagemItemBalanco);
        }

        public void SalvarImportacaoCodigoBarras(IList<IItemBalanco> itemBalancos)
        {
            MapeadorItemBalancoComProxy().SalvarImportacaoCodigoBarras(itemBalancos);
        }
        
        /// <summary>
        /// The type parameter T is passed through unchanged, so which filter types are accepted is
        /// decided by the mapper, not here.
        /// </summary>
        public IList<IItemBalanco> ObtensItensPorCodigoProduto<T>(IList<T> filtros, IBalancoEstoque balanco)
        {
            return MapeadorItemBalanco().ObtensItensPorCodigoProduto<T>(filtros,balanco);
        }

        private static IMapeadorItemBalanco MapeadorItemBalanco()
        {
            return CriadorMapeadorEstoque.CrieMapeadorItemBalanco();
        }

        /// <summary>
        /// The cast to MapeadorAbstrato throws InvalidCastException if the factory returns a mapper
        /// of another type; the proxy is set only on this one returned instance.
        /// </summary>
        private IMapeadorItemBalanco MapeadorItemBalancoComProxy()
        {
            IMapeadorItemBalanco mapeador = MapeadorItemBalanco();
            ((MapeadorAbstrato)mapeador).ProxyControlador = ProxyControlador;
            return mapeador;
        }
    }
}

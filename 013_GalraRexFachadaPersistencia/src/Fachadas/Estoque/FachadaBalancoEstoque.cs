/*
 * Exposes balance operations as a remote object by forwarding each call to the mapper returned by
 * CriadorMapeadorEstoque.CrieMapeadorBalanco. Listing, checking, reopening, opening and deleting
 * use the mapper as the factory returns it. NovoBalanco, SalvarBalanco and FecharBalanco go
 * through MapeadorBalancoComProxy, which first copies the inherited ProxyControlador onto the
 * mapper. The facade holds no fields, so nothing is kept between calls here.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using JalteTia.Distribuicao;
using JalteTia.Persistencia.ConexaoBancoDados;

namespace GalraRex.FachadaPersistencia.Fachadas.Estoque
{
    public class FachadaBalancoEstoque : ObjetoRemotoAbstrato, IFachadaBalancoEstoque
    {
        public void ReabrirBalanco(IBalancoEstoque balanco)
        {
            MapeadorBalanco().ReabrirBalanco(balanco);                        

        }
        /// <summary>
        /// Returns the long produced by the mapper's AbreBalanco unchanged.
        /// </summary>
        public long AbreBalanco(IBalancoEstoque balanco)
        {
            return MapeadorBalanco().AbreBalanco(balanco);
        }

        public void NovoBalanco(IBalancoEstoque balanco)
        {
            MapeadorBalancoComProxy().NovoBalanco(balanco);
        }

        public void ExcluirBalanco(IBalancoEstoque balanco)
        {
            MapeadorBalanco().ExcluirBalanco(balanco);
        }

        public IList<IBalancoEstoque> ObtemListaBalanco(IBalancoEstoque balancoest)
        {
            return MapeadorBalanco().ObtemListaBalanco(balancoest);
        }

        public bool SalvarBalanco(IBalancoEstoque balanco)
        {
            return MapeadorBalancoComProxy().SalvarBalanco(balanco);
        }

        public bool VerificaBalancoAberto(IBalancoEstoque balanco)
        {
            return MapeadorBalanco().VerificaBalancoAberto(balanco);
        }

        public IList<MetaDadosPesquisa> PreencheDadosPesquisa()
        {
            return MapeadorBalanco().PreencheDadosPesquisa();
        }

        public bool FecharBalanco(IBalancoEstoque balanco)
        {
            return MapeadorBalancoComProxy().FecharBalanco(balanco);
        }

        /// <summary>
        /// Static because it reads no instance state; it asks the factory on every call, so no
        /// mapper is held by this class between operations.
        /// </summary>
        private static IMapeadorBalanco MapeadorBalanco()
        {
            return CriadorMapeadorEstoque.CrieMapeadorBalanco();
        }

        /// <summary>
        /// The cast to MapeadorAbstrato is how ProxyControlador is reached, so a mapper type not
        /// derived from it throws InvalidCastException here; the proxy must be assigned before
        /// returning because callers invoke the operation at once on the returned mapper.
        /// </summary>
        private IMapeadorBalanco MapeadorBalancoComProxy()
        {
            IMapeadorBalanco mapeador = MapeadorBalanco();
            ((MapeadorAbstrato)mapeador).ProxyControlador = ProxyControlador;
            return mapeador;
        }
    }
}

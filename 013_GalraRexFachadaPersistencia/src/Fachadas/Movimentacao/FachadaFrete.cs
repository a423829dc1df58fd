/*
 * Exposes freight lookup, save, change and delete as a remote object by passing each call straight
 * to a freight mapper. The class keeps no state of its own and adds no checks.
 */
using System;
using JalteTia.Distribuicao;
using JalteTia.Anotadores.Criacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;



namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaFrete : ObjetoRemotoAbstrato, IFachadaFrete
    {
        /// <summary>
        /// Asks the creator for a mapper on every call, so no mapper instance is shared between the
        /// four operations.
        /// </summary>
        private IMapeadorFrete MapeadorFrete()
        {
            return CriadorMapeadorFrete.Crie();
        }

        public IFrete ObtenhaFrete(long codigo)
        {
            return MapeadorFrete().ObtenhaFrete(codigo);
        }

        public long SalvarFrete(IFrete frete)
        {
            return MapeadorFrete().Salve(frete);
        }

        public Boolean AlterarFrete(IFrete frete)
        {
            return MapeadorFrete().Altere(frete);
        }

        public Boolean ExcluirFrete(IFrete frete)
        {
            return MapeadorFrete().Exclua(frete);
        }
    }
}

/*
 * Forwards asset appropriation installment checks and inserts to an IMapeadorApropriacaoBem that
 * CriadorGenerico.ObtenhaInstancia supplies on each call; the class has no fields, so its methods
 * can be called in any order.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaApropriacaoBem : IFachadaApropriacaoBem
    {
        public bool ExisteParcelaApropriadaDoBem(int parcela, IMovimentacaoBemImobilizado movimentacao)
        {
            // The result is the mapper's answer as is; parcela and movimentacao are not checked
            // here.
            return CriadorGenerico.ObtenhaInstancia<IMapeadorApropriacaoBem>().ExisteParcelaApropriadaDoBem(parcela, movimentacao);
        }

        public void Insira(IApropriacaoBemImobilizado apropriacaoBemImobilizado)
        {
            CriadorGenerico.ObtenhaInstancia<IMapeadorApropriacaoBem>().Insira(apropriacaoBemImobilizado);
        }
    }
}

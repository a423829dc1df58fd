/*
 * Looks up a stock address by code through a stock facade that is created once in the constructor
 * and reused for every lookup this instance makes.
 */
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using GalraRex.FachadaPersistencia.Fachadas.Estoque;

namespace GalraRex.Controle.Controladores.Logistica
{
    public class ControladorSelecaoEnderecoEstoque
    {
        private FachadaEstoque FachadaEstoque;
        
        public ControladorSelecaoEnderecoEstoque()
        {
            FachadaEstoque = new FachadaEstoque();
        }
        
        public IEnderecoEstoque ObterEnderecoEstoque(long Codigo)
        {
            return FachadaEstoque.ObterEnderecoEstoque(Codigo);
        }
    }
}

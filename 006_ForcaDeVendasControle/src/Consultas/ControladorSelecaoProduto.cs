/*
 * Passes a ConsultaCadastros query to FachadaConsultaCadastroGeral and returns its RetornoConsulta
 * of products unchanged.
 */
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.Controle.Consultas
{
    public class ControladorSelecaoProduto
    {
        public RetornoConsulta<Produto> ConsultarProdutos(ConsultaCadastros consulta)
        {           
            return new FachadaConsultaCadastroGeral().ObterProdutos(consulta);
        }

    }
    
}

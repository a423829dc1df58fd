/*
 * Implements the register contract for products. The working lookup is the string overload of
 * Pesquisar, which fetches a product through FachadaConsultaGenerica, and VerificarCampos always
 * reports success.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorCadProduto : IControladorGenerico
    {
        public object Pesquisar(long codigo)
        {
            return null;
        }

        /// <summary>
        /// Product codes are strings here, unlike the long codes the contract uses for other
        /// records.
        /// </summary>
        public object Pesquisar(string codigo)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterProduto(codigo);
        }

        public Retorno Excluir(long codigo)
        {
            return null;
        }

        public Retorno Salvar(object objeto)
        {
            return null;
        }

        public Retorno VerificarCampos(object objeto)
        {
            return new Retorno(true);
        }
    }
}

/*
 * Supplies salesperson lists from FachadaConsultaGenerica: all salespeople, leaders only, or those
 * associated with a device. One facade query, ObterVendedores, serves both the full list and the
 * leader list, and its boolean argument chooses between them.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using System.Collections.Generic;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorCadVendedor
    {
        public List<Vendedor> ObterListaDeVendedores()
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterVendedores(false);
        }

        /// <summary>
        /// somenteSemDefinicao is passed to the facade unchanged, and the facade decides how it
        /// narrows the list.
        /// </summary>
        public List<Vendedor> ObterListaDeVendedoresAssociadosComAparelho(bool somenteSemDefinicao)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterVendedoresAssociadosComAparelho(somenteSemDefinicao);
        }

        public List<Vendedor> ObterListaDeLideres()
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterVendedores(true);
        }




    }
}

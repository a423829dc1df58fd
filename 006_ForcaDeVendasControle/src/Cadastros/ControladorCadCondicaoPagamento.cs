/*
 * Returns the payment conditions straight from FachadaConsultaGenerica, building a new facade per
 * call and adding no filtering or state.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using System.Collections.Generic;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorCadCondicaoPagamento
    {
        public List<CondicaoPagamento> ObterCondicoesDePagamento()
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterCondicoesDePagamento();
        }
    }

}

/*
 * Manages price lists: it reads one by code, deletes it, creates or edits it through
 * FachadaCadastros, and also lists all price lists. Validation only requires a non-empty
 * Descricao. Each method builds its own facade, so no facade instance is shared between calls.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using System.Collections.Generic;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorCadListaPreco : IControladorGenerico
    {
        #region Propriedades

        /// <summary>
        /// Set by Salvar and VerificarCampos to the price list being handled; nothing reads it
        /// afterwards.
        /// </summary>
        private ListaPreco _listaPreco;

        #endregion

        #region Métodos Públicos

        public object Pesquisar(long codigo)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterListaPreco(codigo);
        }

        public Retorno Excluir(long codigo)
        {            
            return new FachadaCadastros().DestruirCadListaPreco(codigo);
        }

        public Retorno Salvar(object objeto)
        {
            _listaPreco = (ListaPreco)objeto;
            FachadaCadastros fachada = new FachadaCadastros();

            // Codigo 0 selects creation; a nonzero code such as 3 selects editing of that list.
            if (_listaPreco.Codigo == 0)
            {
                return fachada.CriarCadListaPreco(_listaPreco);                
            }
            else
            {
                return fachada.EditarCadListaPreco(_listaPreco);
            }
        }

        public Retorno VerificarCampos(object objeto)
        {
            _listaPreco = (ListaPreco)objeto;

            // Only an exactly empty Descricao fails; every other value passes.
            if (_listaPreco.Descricao == "") return new Retorno(false, "A descrição do motivo não venda deve ser informada!");
            else return new Retorno(true);   
            
        }

        /// <summary>
        /// Returns every price list from the query facade, with no filtering applied here.
        /// </summary>
        public List<ListaPreco> ObterListasDePreco()
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterObterListasDePreco();
        }

        #endregion
    }
}

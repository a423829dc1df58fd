/*
 * Handles client records: it reads a client by code, deletes it, and saves it through
 * FachadaCadastros, creating or editing depending on whether the client already has a code.
 * VerificarCampos only requires a non-empty RazaoSocial.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorCadCliente : IControladorGenerico
    {
        #region Propriedades

        /// <summary>
        /// Overwritten by Salvar and VerificarCampos with the client being processed; no other
        /// member reads it.
        /// </summary>
        private Cliente _cliente;

        #endregion

        #region Métodos Públicos

        public object Pesquisar(long codigo)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterCadCliente(codigo);
        }//Pesquisar

        public Retorno Excluir(long codigo)
        {            
            return new FachadaCadastros().DestruirCadCliente(codigo);
        }//Excluir

        public Retorno Salvar(object objeto)
        {
            _cliente = (Cliente)objeto;
            FachadaCadastros fachada = new FachadaCadastros();

            // Codigo 0 means the client has never been stored, so it is created; any other code
            // edits the existing record.
            if (_cliente.Codigo == 0)
            {
                return fachada.CriarCadCliente(_cliente);                
            }
            else
            {
                return fachada.EditarCadCliente(_cliente);
            }
        }//Salvar

        public Retorno VerificarCampos(object objeto)
        {
            _cliente = (Cliente)objeto;

            // Only the exact empty string is rejected; any other value yields a successful
            // Retorno.
            if (_cliente.RazaoSocial == "") return new Retorno(false, "A descrição do motivo não venda deve ser informada!");
            else return new Retorno(true);   
            
        }//VerificarCampos

        #endregion
    }
}

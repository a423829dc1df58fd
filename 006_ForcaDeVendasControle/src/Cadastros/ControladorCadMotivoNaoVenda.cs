/*
 * Manages MotivoNaoVenda records under the shared register contract. Lookup and deletion go
 * through the facades, and saving creates or edits depending on the record's code. Validation only
 * requires a description.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorCadMotivoNaoVenda : IControladorGenerico
    {
        #region Propriedades

        /// <summary>
        /// Overwritten by Salvar and VerificarCampos; holds the record only for the current call.
        /// </summary>
        private MotivoNaoVenda _motivoNaoVenda;

        #endregion

        #region Métodos Públicos

        public object Pesquisar(long codigo)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterCadMotivoNaoVenda(codigo);
        }//Pesquisar

        public Retorno Excluir(long codigo)
        {            
            return new FachadaCadastros().DestruirCadMotivoNaoVenda(codigo);
        }//Excluir

        public Retorno Salvar(object objeto)
        {
            _motivoNaoVenda = (MotivoNaoVenda)objeto;
            FachadaCadastros fachada = new FachadaCadastros();

            // A record with Codigo 0 has not been stored yet and is created; any other code edits
            // it.
            if (_motivoNaoVenda.Codigo == 0)
            {
                return fachada.CriarCadMotivoNaoVenda(_motivoNaoVenda);                
            }
            else
            {
                return fachada.EditarCadMotivoNaoVenda(_motivoNaoVenda);
            }
        }//Salvar

        public Retorno VerificarCampos(object objeto)
        {
            _motivoNaoVenda = (MotivoNaoVenda)objeto;

            // Descricao is the only required field; anything other than the exact empty string
            // passes.
            if (_motivoNaoVenda.Descricao == "") return new Retorno(false, "A descrição do motivo não venda deve ser informada!");
            else return new Retorno(true);   
            
        }//VerificarCampos

        #endregion
    }
}

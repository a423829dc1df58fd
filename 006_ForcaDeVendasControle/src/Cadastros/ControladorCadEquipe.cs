/*
 * Manages sales team records with the same read, delete and save flow as the other register
 * controllers: FachadaCadastros for writes and FachadaConsultaGenerica for reads. Validation also
 * requires a chosen leader and at least one salesperson.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorCadEquipe : IControladorGenerico
    {
        #region Propriedades

        /// <summary>
        /// Replaced by each Salvar or VerificarCampos call with the team being handled.
        /// </summary>
        private Equipe _equipe;

        #endregion

        #region Métodos Públicos

        public object Pesquisar(long codigo)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterCadEquipe(codigo);
        }

        public Retorno Excluir(long codigo)
        {            
            return new FachadaCadastros().DestruirCadEquipe(codigo);
        }

        public Retorno Salvar(object objeto)
        {
            _equipe = (Equipe)objeto;
            FachadaCadastros fachada = new FachadaCadastros();

            // A team with Codigo 0 is created; one with any other code, say 7, is edited in place.
            if (_equipe.Codigo == 0)
            {
                return fachada.CriarCadEquipe(_equipe);                
            }
            else
            {
                return fachada.EditarCadEquipe(_equipe);                
            }
        }

        public Retorno VerificarCampos(object objeto)
        {
            _equipe = (Equipe)objeto;

            // Checks run in the order name, leader, salespeople. A leader whose Codigo is 0 counts
            // as not chosen, and an empty Vendedores list fails even when the name and leader are
            // set.
            if (_equipe.NomeEquipe == "") return new Retorno(false, "O nome da equipe deve ser informado!");
            else if (_equipe.Lider.Codigo == 0) return new Retorno(false, "Defina o líder da equipe!");
            else if (_equipe.Vendedores.Count == 0) return new Retorno(false, "Informe os vendedores da equipe!");
            else return new Retorno(true);   
            
        }

        #endregion
    }
}

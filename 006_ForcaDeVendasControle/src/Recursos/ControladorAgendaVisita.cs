/*
 * Manages visit schedule entries. Lookup goes through FachadaConsultaGenerica, while deletion,
 * creation and editing go through FachadaRecursos. Validation requires a description, a chosen
 * salesperson and a chosen client.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.Controle.Recursos
{
    public class ControladorAgendaVisita : IControladorGenerico
    {
        #region Propriedades

        /// <summary>
        /// Overwritten by each Salvar or VerificarCampos call with the entry being handled.
        /// </summary>
        private AgendaVisita _agenda;

        #endregion

        #region Métodos Públicos

        public object Pesquisar(long codigo)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterAgenda(codigo);
        }
        
        public Retorno Excluir(long codigo)
        {            
            return new FachadaRecursos().DestruirAgendaVisita(codigo);
        }

        public Retorno Salvar(object objeto)
        {
            _agenda = (AgendaVisita)objeto;
            FachadaRecursos fachada = new FachadaRecursos();

            // An entry with Codigo 0 is new and is created; any other code edits the existing
            // entry.
            if (_agenda.Codigo == 0)
            {
                return fachada.CriarAgendaVisita(_agenda);                
            }
            else
            {
                return fachada.EditarAgendaVisita(_agenda);                
            }
        }

        public Retorno VerificarCampos(object objeto)
        {
            _agenda = (AgendaVisita)objeto;

            // Checking stops at the first failure, in the order description, salesperson, client;
            // a Vendedor or Cliente whose Codigo is 0 counts as not selected.
            if (_agenda.Descricao == "") return new Retorno(false, "A descrição do motivo não venda deve ser informada!");
            else if (_agenda.Vendedor.Codigo == 0) return new Retorno(false, "Selecione um vendedor para fazer o agendamento!");
            else if (_agenda.Cliente.Codigo == 0) return new Retorno(false, "Selecione um cliente para fazer o agendamento!");
            else return new Retorno(true);

        }

        #endregion
    }
}

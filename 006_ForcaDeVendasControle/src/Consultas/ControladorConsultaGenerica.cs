/*
 * Drives the generic search for every register type; the ETipoCadastro given to the constructor
 * decides which facade methods are called for the life of the instance.
 * ObtenhaCamposConsultaGenerica fetches the searchable field descriptions for that type.
 * EfetuaConsulta runs the search with the caller's parameters and returns the rows as plain
 * objects, so one screen can list any entity.
 */
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using System.Collections.Generic;
using System.Linq;

namespace ForcaDeVendas.Controle.Consultas
{
    public class ControladorConsultaGenerica
    {                
        /// <summary>
        /// Set only in the constructor, so searching a different entity needs a new controller
        /// instance.
        /// </summary>
        private ETipoCadastro _tipoCadatro;
        
        public ControladorConsultaGenerica(ETipoCadastro tipoCadastro)
        {
            _tipoCadatro = tipoCadastro;
        }
        
        /// <summary>
        /// Returns the DicionarioConsulta entries that describe the searchable fields of the chosen
        /// type.
        /// </summary>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {           
            // Starts as an empty list, so a type with no case below yields an empty field list
            // rather than null.
            List<DicionarioConsulta> lstRetorno = new List<DicionarioConsulta>();
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();

            switch (_tipoCadatro)
            {
                case ETipoCadastro.Aparelho:
                    lstRetorno = fachada.ObtenhaCamposConsultaGenericaAparelho();
                    break;
                case ETipoCadastro.Equipe:
                    lstRetorno = fachada.ObtenhaCamposConsultaGenericaEquipe();
                    break;
                case ETipoCadastro.MotivoNaoVenda:
                    lstRetorno = fachada.ObtenhaCamposConsultaGenericaMotivoNaoVenda();
                    break;
                case ETipoCadastro.Cliente:
                    lstRetorno = fachada.ObtenhaCamposConsultaGenericaCliente();
                    break;
                case ETipoCadastro.AgendaVisita:
                    lstRetorno = fachada.ObtenhaCamposConsultaGenericaAgendaVisita();
                    break;
                case ETipoCadastro.DefinicaoVendedor:
                    lstRetorno = fachada.ObtenhaCamposConsultaGenericaDefinicaoVendedor();
                    break;
                case ETipoCadastro.ListaPreco:
                    lstRetorno = fachada.ObtenhaCamposConsultaGenericaListaPreco();
                    break;
                case ETipoCadastro.Produto:
                    lstRetorno = fachada.ObtenhaCamposConsultaGenericaProduto();
                    break;
            }
            return lstRetorno;            
        }//ObtenhaCamposConsultaGenerica

        /// <summary>
        /// Runs the search for the chosen type and widens each typed result to object, so callers
        /// get the same list shape for every entity.
        /// </summary>
        public List<object> EfetuaConsulta(ConsultaGenerica parametros) 
        {
            // Stays null for a type with no case below, so callers then receive null rather than
            // an empty list.
            List<object> lstRetorno = null;
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();            

            // Covers the same eight types as ObtenhaCamposConsultaGenerica; when a type is added,
            // both switches need a matching case.
            switch (_tipoCadatro)
            {
                case ETipoCadastro.Aparelho:
                    // The explicit object range variable casts each element to object, and ToList
                    // builds a new List<object> in the facade result's order.
                    lstRetorno = (from object o in fachada.EfetuaConsultaGenericaAparelho(parametros)
                              select o).ToList<object>();
                    break;
                case ETipoCadastro.Equipe:
                    lstRetorno = (from object o in fachada.EfetuaConsultaGenericaEquipe(parametros)
                                  select o).ToList<object>();
                    break;
                case ETipoCadastro.MotivoNaoVenda:
                    lstRetorno = (from object o in fachada.EfetuaConsultaGenericaMotivoNaoVenda(parametros)
                                  select o).ToList<object>();
                    break;
                case ETipoCadastro.Cliente:
                    lstRetorno = (from object o in fachada.EfetuaConsultaGenericaCliente(parametros)
                                  select o).ToList<object>();
                    break;
                case ETipoCadastro.AgendaVisita:
                    lstRetorno = (from object o in fachada.EfetuaConsultaGenericaAgendaVisita(parametros)
                                  select o).ToList<object>();
                    break;
                case ETipoCadastro.DefinicaoVendedor:
                    lstRetorno = (from object o in fachada.EfetuaConsultaGenericaDefinicaoVendedor(parametros)
                                  select o).ToList<object>();
                    break;
                case ETipoCadastro.ListaPreco:
                    lstRetorno = (from object o in fachada.EfetuaConsultaGenericaListaPreco(parametros)
                                  select o).ToList<object>();
                    break;
                case ETipoCadastro.Produto:
                    lstRetorno = (from object o in fachada.EfetuaConsultaGenericaProduto(parametros)
                                  select o).ToList<object>();
                    break;
            }
            return lstRetorno;
        }//EfetuaConsulta

    }//ControladorConsultaGenerica

}

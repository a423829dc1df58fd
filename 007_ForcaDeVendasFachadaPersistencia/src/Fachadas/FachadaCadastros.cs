/*
 * Offers create, edit and delete operations for configurations, clients, devices, teams, no-sale
 * reasons and price lists, and hands each call to the matching mapper. Each method builds its own
 * new mapper, makes one call on it and returns that mapper's Retorno as it is. The class keeps no
 * state between calls, so the methods can be called in any order and need no setup. Most deletes
 * go through the mapper's Destruir by numeric code, but teams are removed through a dedicated
 * mapper method. Clients also have create and edit variants for the mobile model, ClienteMbl.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.FachadaPersistencia.Fachadas
    {
    public class FachadaCadastros
        {
        /// <summary>
        /// Configuration records use MapeadorConfiguracao for all three operations, with the same
        /// one-call pattern as every other method here.
        /// </summary>
        public Retorno CriarConfiguracao(Configuracao objeto)
            {
            MapeadorConfiguracao m = new MapeadorConfiguracao();
            return m.Criar(objeto);
            }

        public Retorno EditarConfiguracao(Configuracao objeto)
            {
            MapeadorConfiguracao m = new MapeadorConfiguracao();
            return m.Editar(objeto);
            }

        public Retorno DestruirConfiguracao(long codigo)
            {
            MapeadorConfiguracao m = new MapeadorConfiguracao();
            return m.Destruir(codigo);
            }

        public Retorno CriarCadCliente(Cliente objeto)
            {
            MapeadorCliente m = new MapeadorCliente();
            return m.Criar(objeto);
            }

        /// <summary>
        /// The mobile variants take a ClienteMbl rather than a Cliente and go to dedicated
        /// MapeadorCliente methods, not the generic Criar and Editar.
        /// </summary>
        public Retorno CriarCadClienteMobilidade(ClienteMbl objeto)
            {
            MapeadorCliente m = new MapeadorCliente();
            return m.CriarCadClienteMobilidade(objeto);
            }

        public Retorno EditarCadClienteMobilidade(ClienteMbl objeto)
            {
            MapeadorCliente m = new MapeadorCliente();
            return m.EditarCadClienteMobilidade(objeto);
            }


        public Retorno EditarCadCliente(Cliente objeto)
            {
            MapeadorCliente m = new MapeadorCliente();
            return m.Editar(objeto);
            }

        /// <summary>
        /// Clients are deleted by their numeric code, as are the other record types here.
        /// </summary>
        public Retorno DestruirCadCliente(long codigo)
            {
            MapeadorCliente m = new MapeadorCliente();
            return m.Destruir(codigo);
            }

        public Retorno CriarCadAparelho(Aparelho objeto)
            {
            MapeadorAparelho m = new MapeadorAparelho();
            return m.Criar(objeto);
            }

        public Retorno EditarCadAparelho(Aparelho objeto)
            {
            MapeadorAparelho m = new MapeadorAparelho();
            return m.Editar(objeto);
            }

        public Retorno DestruirCadAparelho(long codigo)
            {
            MapeadorAparelho m = new MapeadorAparelho();
            return m.Destruir(codigo);
            }

        public Retorno CriarCadEquipe(Equipe objeto)
            {
            MapeadorEquipe m = new MapeadorEquipe();
            return m.Criar(objeto);
            }

        public Retorno EditarCadEquipe(Equipe objeto)
            {
            MapeadorEquipe m = new MapeadorEquipe();
            return m.Editar(objeto);
            }

        /// <summary>
        /// Team deletion calls ExcluirEquipeComVendedores instead of Destruir, so it goes through
        /// the mapper's team-with-salespeople removal rather than the generic delete used by the
        /// other types.
        /// </summary>
        public Retorno DestruirCadEquipe(long codigo)
            {
            MapeadorEquipe m = new MapeadorEquipe();
            return m.ExcluirEquipeComVendedores(codigo);
            }

        public Retorno CriarCadMotivoNaoVenda(MotivoNaoVenda objeto)
            {
            MapeadorMotivoNaoVenda m = new MapeadorMotivoNaoVenda();
            return m.Criar(objeto);
            }

        public Retorno EditarCadMotivoNaoVenda(MotivoNaoVenda objeto)
            {
            MapeadorMotivoNaoVenda m = new MapeadorMotivoNaoVenda();
            return m.Editar(objeto);
            }

        public Retorno DestruirCadMotivoNaoVenda(long codigo)
            {
            MapeadorMotivoNaoVenda m = new MapeadorMotivoNaoVenda();
            return m.Destruir(codigo);
            }

        /// <summary>
        /// Price lists follow the plain pattern: Criar, Editar and Destruir on a fresh
        /// MapeadorListaPreco.
        /// </summary>
        public Retorno CriarCadListaPreco(ListaPreco objeto)
            {
            MapeadorListaPreco m = new MapeadorListaPreco();
            return m.Criar(objeto);
            }

        public Retorno EditarCadListaPreco(ListaPreco objeto)
            {
            MapeadorListaPreco m = new MapeadorListaPreco();
            return m.Editar(objeto);
            }

        public Retorno DestruirCadListaPreco(long codigo)
            {
            MapeadorListaPreco m = new MapeadorListaPreco();
            return m.Destruir(codigo);
            }
        }
    }

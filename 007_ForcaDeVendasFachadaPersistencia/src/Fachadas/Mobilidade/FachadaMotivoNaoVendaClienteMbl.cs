/*
 * Passes customer no-sale reasons to MapeadorMotivoNaoVendaClienteMbl for creating, editing, bulk
 * inserting and fetching new records. Every method builds its own mapper, and the class has no
 * fields, so no state is shared between calls. NotificarProcessamento stamps an item's entity as
 * processed and synchronized, then saves it back through the mapper's Editar.
 */
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.DominioProblema.Interfaces;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade;

namespace ForcaDeVendas.FachadaPersistencia.Fachadas.Mobilidade
{
    public class FachadaMotivoNaoVendaClienteMbl
    {
        public bool Criar(MotivoNaoVendaCliente objeto)
        {
            // Only the Status flag of the mapper's result reaches the caller; the rest of the
            // result is dropped.
            return new MapeadorMotivoNaoVendaClienteMbl().Criar(objeto).Status;
        }

        public bool Editar(MotivoNaoVendaCliente objeto)
        {
            return new MapeadorMotivoNaoVendaClienteMbl().Editar(objeto).Status;
        }

        public bool Insira(IList<MotivoNaoVendaCliente> objeto)
        {
            return new MapeadorMotivoNaoVendaClienteMbl().Insira(objeto);
        }

        public void NotificarProcessamento(IItemFonteDados<MotivoNaoVendaCliente> item)
        {
            // The date and status are set before Editar so the saved record carries them; the
            // Editar result is not returned to the caller.
            item.Item.DataProcessamento = System.DateTime.Now;
            item.Item.SituacaoIntegracao = ESituacaoIntegracao.Sincronizado;

            new MapeadorMotivoNaoVendaClienteMbl().Editar(item.Item);
        }

        #region OBTENDO NOVOS (INATIVOS)
        /// <summary>
        /// Traz os novos motivos não venda do cliente
        /// </summary>
        /// <returns>IFonteDados<MotivoNaoVendaCliente></returns>

        public IFonteDados<MotivoNaoVendaCliente> ObtenhaMotivosNaoVendaClientesNovosMobile()
        {
            MapeadorMotivoNaoVendaClienteMbl map = new MapeadorMotivoNaoVendaClienteMbl();

            return map.ObtenhaMotivosNaoVendaClientesNovosMobile();
        }
        #endregion
    }
}

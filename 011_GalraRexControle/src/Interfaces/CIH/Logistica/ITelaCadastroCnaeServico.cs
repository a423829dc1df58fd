/*
 * CNAE service registry screen: a long Codigo, the ICnaeServico list, a get-only selected item and
 * a call that switches to edit mode.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Logistica
{
    public interface ITelaCadastroCnaeServico : ITela
    {
        long Codigo { get; set; }

        ICnaeServico ItemSelecionado { get; }

        IList<ICnaeServico> Itens { get; set; }

        void AlterarInterfaceParaModoAlteracao();
    }
}

/*
 * Drives a CnaeServico registration screen: on construction it loads every record from the
 * logistics facade into the screen list, and selecting an item copies its fields into the screen
 * and switches it to edit mode. Save, update and delete each rebuild a domain object from the
 * screen, send it to a newly created facade, then reload the list. The screen and two named
 * components are the only state shared between calls.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;

namespace GalraRex.Controle.Controladores.Logistica
{
    public class ControladorCadastroCnaeServico : ControladorAbstratoApresentacao, IControladorCadastroCnaeServico
    {

        private ITelaCadastroCnaeServico _telaCadastro;

        public ControladorCadastroCnaeServico(ITela tela)
            : base(tela)
        {
            // The cast throws InvalidCastException if the screen does not implement
            // ITelaCadastroCnaeServico, so only that screen type works with this controller.
            _telaCadastro = (ITelaCadastroCnaeServico)tela;
            ApresenteListaDeCnaes();
        }

        private ICnaeServico ObtenhaDominioDaTela()
        {
           // The code comes from a screen property, while the other two fields are read from
           // components found by the same names that ApresenteDominioNaTela writes to, so renaming
           // one side breaks the round trip.
           ICnaeServico lSubgrupo = CriadorConceitosLogistica.CrieCnaeServico();
            lSubgrupo.Codigo = _telaCadastro.Codigo;
            lSubgrupo.CodigoCnae = ObtenhaComponente("txtCodigoCnae").Valor;
            lSubgrupo.DescricaoAtividade = ObtenhaComponente("txtDescricao").Valor;
            return lSubgrupo;
        }

        private void ApresenteListaDeCnaes()
        {
            IFachadaLogistica lFachada = CriadorFachadasLogistica.CrieFachadaLogistica();
            IList<ICnaeServico> lLista = lFachada.ObtenhaTodosCnaeServico();
            _telaCadastro.Itens = lLista;
        }

        public void ApresenteDominioNaTela()
        {
            ICnaeServico lItemSelecionado = _telaCadastro.ItemSelecionado;
            // With no selection nothing is copied and the screen stays in its current mode.
            if (lItemSelecionado != null)
            {
                _telaCadastro.Codigo = lItemSelecionado.Codigo;
                ObtenhaComponente("txtCodigoCnae").Valor = lItemSelecionado.CodigoCnae;
                ObtenhaComponente("txtDescricao").Valor = lItemSelecionado.DescricaoAtividade;
                _telaCadastro.AlterarInterfaceParaModoAlteracao();
            }

        }

        public override void Excluir()
        {
            ICnaeServico lSubgrupo = ObtenhaDominioDaTela();
            if (lSubgrupo == null) return;
            IFachadaLogistica lFachada = CriadorFachadasLogistica.CrieFachadaLogistica();
            lFachada.ElimineCnaeServico(lSubgrupo.Codigo);
            base.Excluir();
            ApresenteListaDeCnaes();
        }

        public override void Alterar()
        {
            ICnaeServico lItem = ObtenhaDominioDaTela();
            IFachadaLogistica lFachada = CriadorFachadasLogistica.CrieFachadaLogistica();
            lFachada.AtualizeCnaeServico(lItem);
            base.Alterar();
            ApresenteListaDeCnaes();
        }

        public override void Salvar()
        {
            ICnaeServico lItem = ObtenhaDominioDaTela();
            IFachadaLogistica lFachada = CriadorFachadasLogistica.CrieFachadaLogistica();
            lFachada.InsiraCnaeServico(lItem);
            // Unlike Alterar and Excluir, the list is reloaded before the base handler runs.
            ApresenteListaDeCnaes();
            base.Salvar();
        }


    }
}

/*
 * Runs the create, edit and search form for the accountant data. It loads an ICMS-typed data
 * object into the structure, lets the base class drive the form, and saves through the SPED
 * loose-records facade. Edit and save call the base first and then write Estrutura.Dados. Search
 * fetches first and then calls the base. Closing the form clears the shared slot in
 * ControladorDeInstancias.
 */
using JalteTia.Apresentacao.Dinamica;
using JalteTia.Apresentacao.Dinamica.Intefaces;
using System.Drawing;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using SPED.Controle.Interfaces.Controladores;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Criadores.Fachada;

namespace SPED.Controle.Controladores
{
    public class ControladorDadosContabilista : ControladorAbstratoApresentacaoDinamica
    {
        public ControladorDadosContabilista(ITelaApresentacaoDinamica tela, ITelaMDI mdiPai,
            EstruturaApresentacao estrutura, Icon iconeDaJanela)
            : base(tela, mdiPai, estrutura, iconeDaJanela)
        {
            // The print button is hidden only when the screen is a FormBaseCrudeWin; any other
            // screen type keeps it.
            FormBaseCrudeWin toolstrip = _tela as FormBaseCrudeWin;
            if (toolstrip != null)
                toolstrip.PainelTrabalho.BtnImprimir.Visible = false;
        }

        public override void CarregarEstrutura()
        {
            // The data object is always built for the SPED_FISCAL_ICMS document type.
            this.Estrutura.Dados = PrototipoCriador.Criadores.DominioProblema.CriadorConceitosDominioProblema.
                CrieDadosContabilista(BRIREVAN.Enumeradores.EnumeradorTipoDocumento.SPED_FISCAL_ICMS);
        }

        public override void Novo()
        {
            base.Novo();
        }

        public override void Alterar()
        {
            base.Alterar();
            IFachadaRegistrosAvulsosSPED fachada = CriadorFachadaSPED.CrieFachadaRegistrosAvulsosSPED();
            fachada.AtualizarRegistro(this.Estrutura.Dados);
        }

        public override void Excluir()
        {
            base.Excluir();
        }

        public override void Cancelar()
        {
            base.Cancelar();
        }

        public override void Pesquisar()
        {
            IFachadaRegistrosAvulsosSPED fachada = CriadorFachadaSPED.CrieFachadaRegistrosAvulsosSPED();
            // The search result replaces Estrutura.Dados before base.Pesquisar runs, so the base
            // works on the fetched record.
            this.Estrutura.Dados = fachada.PesquisarRegistro(this.Estrutura.Dados);
            base.Pesquisar();
        }

        public override void Salvar()
        {
            base.Salvar();
            IFachadaRegistrosAvulsosSPED fachada = CriadorFachadaSPED.CrieFachadaRegistrosAvulsosSPED();
            fachada.SalvarRegistro(this.Estrutura.Dados);
        }

        /// <summary>
        /// FormClosed
        /// </summary>
        public override void FechouFormulario()
        {
            // Releasing the shared reference keeps the slot from pointing at a closed form.
            ControladorDeInstancias.TelaContabilistaInstanciada = null;
        }
    }
}

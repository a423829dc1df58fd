/*
 * Base controller for dynamically built screens. It keeps the screen structure, builds and shows
 * the form through a presentation manager, and copies field values between screen controls and the
 * structure's fields around each basic operation. Salvar and Alterar read the screen into the
 * fields. Cancelar and Pesquisar write the fields back to the screen. Novo and Excluir clear the
 * fields.
 */
using System.Drawing;

using JalteTia.Apresentacao.Dinamica.Intefaces;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Dinamica;

namespace JalteTia.Apresentacao.Dinamica
{
    public abstract class ControladorAbstratoApresentacaoDinamica : ControladorAbstratoApresentacao, IOperacoesBasicas
    {
        private EstruturaApresentacao _estrutura;
        private ITelaMDI _mdiPai;
        /// <summary>
        /// Holds the screen passed to the constructor at first, then is replaced in Inicializar by
        /// the form the manager returns.
        /// </summary>
        public ITelaApresentacaoDinamica _tela;

        public abstract void CarregarEstrutura();
        
        public abstract void FechouFormulario();

        private ControladorAbstratoApresentacaoDinamica(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao)
        {
        }

        public ControladorAbstratoApresentacaoDinamica(ITelaApresentacaoDinamica tela, ITelaMDI mdiPai, EstruturaApresentacao estrutura, Icon iconeJanela) :
            this((ITela)tela, false)
        {
            _mdiPai = mdiPai;
            this._estrutura = estrutura;
            this._tela = tela;
            // Runs as a virtual call from this base constructor, so an override runs before the
            // subclass constructor body and cannot rely on fields that body sets.
            this.CarregarEstrutura();
            this.Inicializar();
            // Runs after Inicializar, so the icon goes to the form the manager returned. For a
            // modal form this happens only after the dialog has closed.
            DefinirIconeJanela(iconeJanela);
        }

        private void DefinirIconeJanela(Icon icone)
        {
            if (icone != null)
                this._tela.DefinaIconeDaJanela(icone);
        }

        /// <summary>
        /// Hands this controller and the concrete form builder to a manager. The manager chooses
        /// modal or MDI-child display from Estrutura.Forma, so Estrutura must already be set, and
        /// the form it returns replaces _tela.
        /// </summary>
        private void Inicializar()
        {
            GerenteApresentacaoDinamica gerente = new GerenteApresentacaoDinamica(this, new ConstrutorConcretoApresentacaoDinamica());
            gerente.MdiPai = _mdiPai;
            _tela = gerente.Apresentar();
        }


        public EstruturaApresentacao Estrutura
        {
            get { return _estrutura; }
            set { _estrutura = value; }
        }

        public override void Novo()
        {
            base.Novo();
            Limpar();
        }

        public override void Alterar()
        {
            base.Alterar();
            Apresentacao2Modelo();
        }

        public override void Excluir()
        {
            base.Excluir();
            Limpar();
        }

        public override void Cancelar()
        {
            base.Cancelar();
            Modelo2Apresentacao();
        }

        public override void Pesquisar()
        {
            base.Pesquisar();
            Modelo2Apresentacao();
        }

        public override void Salvar()
        {
            base.Salvar();
            Apresentacao2Modelo();
        }

        public override void Imprimir()
        {
            base.Imprimir();
        }

        /// <summary>
        /// Copies each control's text into the field with the same Nome. Estrutura and its Dados
        /// must be set, or the Campos lookup throws.
        /// </summary>
        protected void Apresentacao2Modelo()
        {
            foreach (CampoInformacao item in Estrutura.Campos)
                item.Valor = _tela.ObtenhaValorControle(item.Nome);
        }

        /// <summary>
        /// Reverse of Apresentacao2Modelo: writes each field's Valor into the control named by
        /// Nome.
        /// </summary>
        protected void Modelo2Apresentacao()
        {
            foreach (CampoInformacao item in Estrutura.Campos)
                _tela.AtribuaValorControle(item.Nome, item.Valor);
        }
        
        /// <summary>
        /// Blanks each field's Valor without touching the screen controls.
        /// </summary>
        protected void Limpar()
        {
            foreach (CampoInformacao item in Estrutura.Campos)
                item.Valor = string.Empty;
        }
    }
}

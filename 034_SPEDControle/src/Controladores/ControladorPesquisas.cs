/*
 * Ties a search screen to a controller and lets callers show a company on it by copying the
 * company name into the screen's Empresa text.
 */
namespace SPED.Controle.Controladores
{
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
    using JalteTia.Apresentacao;
    using JalteTia.Apresentacao.Interfaces;
    using Interfaces.CIH;
    using Interfaces.Controladores;

    public class ControladorPesquisas : ControladorAbstratoApresentacao, IControladorPesquisa
    {
        private ITelaForm1 _tela;

        /// <summary>
        /// Construtor
        /// </summary>
        public ControladorPesquisas(ITela tela)
            : this(tela, true)
        { }

        /// <summary>
        /// Construtor
        /// </summary>
        public ControladorPesquisas(ITela tela, bool epadrao)
            : base(tela, epadrao)
        {
            // _tela stays null when the screen does not implement ITelaForm1.
            _tela = tela as ITelaForm1;
        }

        public void DefinaEmpresa(IEmpresa emrpesa)
        {
            this._tela.Empresa = emrpesa.Nome;
        }
    }
}

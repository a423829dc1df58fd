using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    /// Botão que abre a pesquisa da ação configurada (AcaoInicial, interface criada pelo
    /// projeto ProjetoAcaoInicial) ou da ação recebida; o objeto escolhido volta ao Controlador
    /// pelo método MetodoRetornoControlador.
    /// </summary>
    public class SbPesquisador : Button, ISbPesquisador
    {
        private AcaoPesquisaAbstrata _acao;
        private bool _habilitavel = true;
        private bool _limpavel = true;

        public string AcaoInicial { get; set; }
        public string ProjetoAcaoInicial { get; set; }
        public string Cabecalho { get; set; }
        public string ComponenteLigacao { get; set; }
        public string MetodoRetornoControlador { get; set; }

        [Browsable(false)]
        public ITela Owner { get; set; }

        [Browsable(false)]
        public IControladorAbstratoApresentacao Controlador { get; set; }

        [Browsable(false)]
        public bool Marcado { get { return false; } set { } }

        [DefaultValue(true)]
        public bool Habilitado
        {
            get { return Enabled; }
            set { Enabled = DesignMode ? value : value && Habilitavel; }
        }

        [DefaultValue(true)]
        public bool Habilitavel { get { return _habilitavel; } set { _habilitavel = value; } }

        [DefaultValue(true)]
        public bool Limpavel { get { return _limpavel; } set { _limpavel = value; } }

        public string Nome { get { return Name; } set { Name = value; } }

        public string Valor { get { return Text; } set { Text = value; } }

        public int ValorInteiro { get { return 0; } set { } }

        public object ValorObjeto { get { return Text; } set { } }

        public string ID { get; set; }

        public void Limpar()
        {
        }

        /// <summary>
        /// Chave da pesquisa deste botão: nome completo da tela, '$' e o ID do botão.
        /// </summary>
        public string ObtenhaChave()
        {
            return Owner.GetType().FullName + "$" + ID;
        }

        public void RecebaAcao(AcaoPesquisaAbstrata acao)
        {
            _acao = acao;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Pesquise();
        }

        /// <summary>
        /// With a search already open for the screen, this action is stacked over it (the panel
        /// state is kept for the return); otherwise a new search starts for this button.
        /// </summary>
        public void Pesquise()
        {
            GerenciadorPesquisa.Owner = Owner;
            string chaveAberta = GerenciadorPesquisa.ObtenhaChave();
            if (GerenciadorPesquisa.ExistePilha(chaveAberta))
            {
                GerenciadorPesquisa.PersistaEstadoPainel();
                GerenciadorPesquisa.ObtenhaNoDicionario(chaveAberta).Pilha.Push(ObtenhaAcao());
                GerenciadorPesquisa.Carregue(chaveAberta);
                return;
            }

            if (Controlador != null)
                GerenciadorPesquisa.AdicioneControlador(Controlador, ObtenhaChave());
            var pilha = new Stack<AcaoPesquisaAbstrata>();
            pilha.Push(ObtenhaAcao());
            string chave = GerenciadorPesquisa.ObtenhaChaveInicial(Owner, this);
            GerenciadorPesquisa.AdicioneNoDicionario(chave, new ObjetoSearch(new PainelPesquisa(), pilha, this));
            GerenciadorPesquisa.Carregue(chave);
        }

        private AcaoPesquisaAbstrata ObtenhaAcao()
        {
            if (_acao != null)
                return _acao;
            // AcaoInicial names the action interface, whole or below the project's namespace.
            Type tipo = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(assembly => { try { return assembly.GetTypes(); } catch (Exception) { return new Type[0]; } })
                .First(t => t.FullName == AcaoInicial || t.FullName == ProjetoAcaoInicial + "." + AcaoInicial);
            return (AcaoPesquisaAbstrata)CriadorAbstrato.Instancia.Instancie(tipo);
        }
    }
}

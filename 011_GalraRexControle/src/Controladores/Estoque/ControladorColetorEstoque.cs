/*
 * Drives a barcode collector screen for counting stock during an open stock count ("balanço"). The
 * constructor binds a new balance to the session's logged company and keeps the search column
 * meant for barcodes; RetornaBalanco then replaces that balance with the first open one from the
 * facade. BuscaItem loads the items matching the typed barcode, takes the first match and finds or
 * creates its entry for the count chosen on screen. It then shows the running total and either
 * saves at once or moves focus to the count field. Salvar posts the screen quantity through the
 * item facade, then clears the screen and the loaded items. ZerarItemSelecionado saves the
 * negative of what was already launched.
 */
using System;
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Estoque;
using GalraRex.Controle.Interfaces.Controladores.Estoque;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Seguranca.Contexto;
using System.Linq;

namespace GalraRex.Controle.Controladores.Estoque
{
    public class ControladorColetorEstoque : ControladorAbstratoApresentacao, IControladorColetorEstoque
    {
        /// <summary>
        /// Shared state between the methods: ItensBalanco holds the last search result from
        /// BuscaItem until Salvar empties it, so a second Salvar without a new search returns
        /// without posting.
        /// </summary>
        public IBalancoEstoque balanco;
        public int Casadecimais;
        /// <summary>
        /// The constructor replaces this instance with the facade entry whose ValorPersistência is
        /// "CB.codigo_barras"; FirstOrDefault leaves it null when no entry matches.
        /// </summary>
        public MetaDadosPesquisa Dadospesquisa = new MetaDadosPesquisa();

        /// <summary>
        /// Hides the base field with a typed view; the cast throws InvalidCastException if the
        /// screen does not implement ITelaColetorEstoque.
        /// </summary>
        private new ITelaColetorEstoque _tela
        {
            get { return (ITelaColetorEstoque)base._tela; }
        }

        /// <summary>
        /// Order matters: the balance must exist before its company is set, and the search metadata
        /// is loaded last.
        /// </summary>
        public ControladorColetorEstoque(ITela tela) : base(tela)
        {
            balanco = CriadorConceitosLogistica.CrieBalancoEstoque();
            balanco.Empresa = ObtemEmpresa();
            DadosParaPesquisa();
        }

        /// <summary>
        /// Only forwards to the base; balanco stays null and Dadospesquisa keeps its
        /// field-initialized instance.
        /// </summary>
        public ControladorColetorEstoque(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao)
        { }

        private IEmpresa ObtemEmpresa()
        {
            return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
        }

        public void RetornaBalanco()
        {
            IFachadaBalancoEstoque fachadaBalanco = CriadorFachadaEstoque.CrieFachadaBalancoEstoque();
            // The current balance is passed to the facade, and only the first listed balance with
            // Situacao Aberto is kept; with none open, balanco becomes null and the screen
            // description is left as it was.
            balanco = fachadaBalanco.ObtemListaBalanco(balanco).Where(x => x.Situacao == EBalancoStatus.Aberto).FirstOrDefault();

            if (balanco == null)
                return;

            _tela.DescricaoBalanco = balanco.Descricao;
        }

        public IList<IContagemBalanco> ListaBalancoContagem()
        {
            IList<IContagemBalanco> _lstBalancoContagem = new List<IContagemBalanco>();

            // Only counts still open are returned; the empty list created above is replaced by the
            // filtered copy.
            _lstBalancoContagem = balanco.Contagembalanco.Where(p => p.Status == EBalancoStatus.Aberto).ToList();
            return _lstBalancoContagem;
        }

        public void BuscaItem()
        {
            if (!ValidaCampos())
                return;

            try
            {
                // The barcode is matched with "contains", so a partial code can match several
                // items; only the first one is used below.
                Dadospesquisa.ValordaPesquisa = _tela.CodigoBarras;
                Dadospesquisa.criteriopesquisa = ECriterioPesquisa.Contem;
                balanco.CarregarItensBalanco(Dadospesquisa, false);

                if (balanco.ItensBalanco.Count == 0)
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Item", "Item não localizado", EnumeradorTipoMensagem.INFORMATIVA);
                    return;
                }

                IItemBalanco itemBalanco = balanco.ItensBalanco[0];
                _tela.Descricao = itemBalanco.Produto.Nome;
                itemBalanco.Produto.ValidaBloqueioEmbalagem(true);

                IContagemItemBalanco contagemItemBalanco = RetornaItemSelecionado(itemBalanco);

                if (!Calcula(contagemItemBalanco))
                    return;

                // In direct mode each scan is saved with the current screen count (1 after
                // LimpaCampos), and focus goes back to the barcode field for the next scan.
                if (_tela.LancamentoDireto)
                {
                    Salvar();
                    _tela.FocusCodigoBarra();
                }
                else
                {
                    _tela.FocusContagem();
                }

            }
            catch (Exception ex)
            {
                // Any failure, including one raised inside Salvar, is rethrown with the original
                // as the inner exception.
                throw new Exception("Inconsistencia na busca do produto", ex);
            }
        }

        private void DadosParaPesquisa()
        {
            IFachadaBalancoEstoque fachadaBalanco = CriadorFachadaEstoque.CrieFachadaBalancoEstoque();
            Dadospesquisa = fachadaBalanco.PreencheDadosPesquisa().FirstOrDefault(p => p.ValorPersistência == "CB.codigo_barras");
        }

        public void Salvar()
        {
            try
            {
                if (balanco == null)
                    return;

                if (balanco.ItensBalanco.Count == 0)
                    return;

                IItemBalanco itemBalanco = balanco.ItensBalanco[0];
                // The count entry is looked up again here, so Lancado is refreshed from the item
                // before saving.
                IContagemItemBalanco contagemItemBalanco = RetornaItemSelecionado(itemBalanco);

                if (!Calcula(contagemItemBalanco))
                    return;

                contagemItemBalanco.Selecionado = true;
                // The entry carries this launch's screen quantity, while Saldo was shown as
                // previous plus this launch.
                contagemItemBalanco.QuantidadeContada = _tela.Contagem;
                itemBalanco.ContidonoBalanco = true;
                IFachadaItemBalanco fachadaItemBalanco = CriadorFachadaEstoque.CrieFachadaItemBalanco();
                fachadaItemBalanco.LancarContagem(itemBalanco, contagemItemBalanco);
                LimpaCampos();
                // Emptying the item list makes Salvar and ZerarItemSelecionado do nothing until
                // the next search.
                balanco.ItensBalanco = new List<IItemBalanco>();
            }
            catch (Exception exc)
            {
                throw new Exception("Inconsistencia ao salvar registros", exc);
            }
        }

        private bool ValidaCampos()
        {
            // A null selected count is reported as there being no open balance for the user.
            if (_tela.RetornaContagem == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Não existe balanço em aberto para o usuário logado", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            else if (string.IsNullOrEmpty(_tela.CodigoBarras))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Nenhum item informado", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            return true;
        }

        public void LimpaCampos()
        {
            _tela.Saldo = 0;
            _tela.CodigoBarras = "";
            _tela.Lancado = "0";
            _tela.Descricao = "";
            // The count resets to 1 so the next scan counts a single unit by default.
            _tela.Contagem = 1;
        }

        /// <summary>
        /// For non-fractional products the count is rounded to a whole number first. For example,
        /// an entry with 4 counted and a screen count of 2.6 gives 3 and a Saldo of 7. Math.Round
        /// rounds halves to even, so 2.5 becomes 2.
        /// </summary>
        private bool Calcula(IContagemItemBalanco contagemItemBalanco)
        {
            if (!contagemItemBalanco.Itembalanco.Produto.Fracionado)
                _tela.Contagem = Math.Round(_tela.Contagem, 0);

            _tela.Saldo = contagemItemBalanco.QuantidadeContada + _tela.Contagem;
            return true;
        }

        private IContagemItemBalanco RetornaItemSelecionado(IItemBalanco itemBalanco)
        {
            // Matches on the Identificador of the count selected on screen; when the item has no
            // entry for it, a new entry linked to that count is created.
            IContagemItemBalanco contagemItemBalanco = itemBalanco.ContagemItemBalanco.FirstOrDefault(p => p.ContagemBalanco.Identificador == _tela.RetornaContagem.Identificador);

            if (contagemItemBalanco == null)
            {
                contagemItemBalanco = CriadorConceitosLogistica.CrieContagemItemBalanco();
                contagemItemBalanco.ContagemBalanco = _tela.RetornaContagem;
                _tela.Lancado = "0";
            }

            // This overwrites the "0" set above with the entry's current quantity.
            _tela.Lancado = contagemItemBalanco.QuantidadeContada.ToString();
            // Links back to the item so Calcula can read Produto.Fracionado.
            contagemItemBalanco.Itembalanco = itemBalanco;

            return contagemItemBalanco;
        }

        public void ZerarItemSelecionado()
        {
            if (balanco == null)
                return;

            if (balanco.ItensBalanco.Count == 0)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Item", "Não existe selecionado para zerar", EnumeradorTipoMensagem.INFORMATIVA);
            }
            else
            {
                if (GerenciadorMensagem.Instancia.PubliqueMensagem("Zerar Item!", "\n\r\n\r\n\r\n\rDeseja zerar o item selecionado?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_NAO))
                    return;

                // Launching the negative of the shown quantity sets it back; for example, Lancado
                // "5" gives a count of -5, which Salvar then posts.
                _tela.Contagem = Convert.ToDecimal(_tela.Lancado) * -1;
                Salvar();
            }
        }
    }
}

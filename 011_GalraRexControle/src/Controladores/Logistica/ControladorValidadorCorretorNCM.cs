/*
 * Lets the user review every product's tax classification (NCM) in a grid, stage a new code per
 * row and save the staged codes in one batch. InicializarComponentesCodificacaoFiscal wraps every
 * product in a DTOProdutoNCM for the grid. AtribuirItemSelecionado must run before
 * ValidarNcmSelecionado or LimparGridNCM, because those work on the _produto it stores.
 * SalvarAlteracoes persists the rows whose NovoNcm is non-empty and then reloads the grid.
 */
using System.Collections.Generic;
using System.Linq;
using GalraRex.Controle.Controladores;
using GalraRex.Controle.Interfaces;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.dto;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Enumeradores.Apresentacao;

namespace GalraRex.Controle.Controladores.Logistica 
{
    public class ControladorValidadorCorretorNCM: ControladorAbstratoApresentacao, IControladorValidadorCorretorNCM
    {
        /// <summary>
        /// The row last selected on the screen; it stays null until AtribuirItemSelecionado is
        /// called.
        /// </summary>
        private DTOProdutoNCM _produto;
        
        public ControladorValidadorCorretorNCM(ITela tela): base(tela){  }
        public ControladorValidadorCorretorNCM(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao) { }
        public void InicializarComponentesCodificacaoFiscal()
        {
            IFachadaProduto fachada = CriadorFachadaProduto.CrieFachadaProduto();

            (_tela as IValidadorCorretorNCM).DadosGrade = fachada.ObtenhaTodosProdutos().Cast<IProduto>().Select(p => new DTOProdutoNCM
            {
                Produto = p
            }).ToList();
        }
        public void SalvarAlteracoes()
        {
            IFachadaProduto fachada = CriadorFachadaProduto.CrieFachadaProduto();
            // Keeps only rows with a staged code. Both branches of the conditional yield
            // p.Produto, so it serves only to assign NovoNcm to CodificacaoFiscal for each kept
            // row; ToList runs the projection before Salve is called.
            IList<IProduto> produtos = (_tela as IValidadorCorretorNCM).DadosGrade.Cast<DTOProdutoNCM>().Where(
                 p => !string.IsNullOrEmpty(p.NovoNcm))
                 .Select(p => (p.CodificacaoFiscal = p.NovoNcm) != null ? p.Produto : p.Produto).ToList();

            // When nothing was staged, the grid is still reloaded but no save or success message
            // happens.
            if (produtos.Any())
            {
                fachada.Salve(produtos);
                InicializarComponentesCodificacaoFiscal();
                GerenciadorMensagem.Instancia.PubliqueMensagem("Concluído", "\t Os NCMs Foram Salvos com Sucesso!\r\n\r\n ", 
                    EnumeradorTipoMensagem.INFORMATIVA);
            }
            else
                InicializarComponentesCodificacaoFiscal();
        }
        public void AtribuirItemSelecionado(DTOProdutoNCM produto)
        {
            _produto = produto;
            AjudanteCaraterizacaoCIH();
        }
        /// <summary>
        /// Stages the same code on every selected row, not just _produto, then asks the screen to
        /// redraw the grid.
        /// </summary>
        public void AtulizarNCMProduto(string codificacaoFiscal)
        {
            IList<DTOProdutoNCM> nProdutos =  (_tela as IValidadorCorretorNCM).ObtenhaItensSelecionados();

            foreach (DTOProdutoNCM p in nProdutos)
                p.NovoNcm = codificacaoFiscal;

            (_tela as IValidadorCorretorNCM).AtualizaGrade();
        }
        /// <summary>
        /// Stores the code on the selected row before checking it, so a rejected code is cleared
        /// again. Null is rejected with a "select an NCM" warning. Any string shorter than 8
        /// characters is rejected, including an empty string with Length 0: "1234567" fails and
        /// "12345678" passes. Only a lower bound is checked, so longer strings also pass.
        /// </summary>
        public bool ValidarNcmSelecionado(string codificacaoFiscal)
        {
            _produto.NovoNcm = codificacaoFiscal;

            if (_produto.NovoNcm == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Erro:", "\t Por Favor, Selecione um NCM!\r\n\r\n ", 
                   EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            long tamanhoNcm = _produto.NovoNcm.Length;
            if (tamanhoNcm < 8)
            {
                _produto.NovoNcm = null;
                GerenciadorMensagem.Instancia.PubliqueMensagem("Erro:", "\t NCM Inválido! \r\n Por Favor verifique o NCM Selecionado \r\n Selecione um NCM com 8 Digitos ", 
                    EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clears the staged code of the single selected row only, or warns when it is already
        /// null.
        /// </summary>
        public void LimparGridNCM()
        {
            if (_produto.NovoNcm != null)
            {
                _produto.NovoNcm = null;
            }
            else
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "\t A Coluna Novo NCM Já está Limpa!\r\n\r\n ",
                    EnumeradorTipoMensagem.ADVERTENCIA);
            }
        }

        /// <summary>
        /// Copies the selected row into the screen fields looked up by the names txtCodigo,
        /// txtDescricao and txtNcmAtual.
        /// </summary>
        private void AjudanteCaraterizacaoCIH()
        {
            ObtenhaComponente("txtCodigo").Valor = _produto.Codigo;
            ObtenhaComponente("txtDescricao").Valor = _produto.Descricao;
            ObtenhaComponente("txtNcmAtual").Valor = _produto.CodificacaoFiscal;
        }
    }
}

/*
 * Screen contract for stock counts (balanço). It shows a balance's items, its counts and the
 * counts by barcode, returns what is selected in grids and combos, and provides a progress bar.
 * ObterPermissao asks for a permission check. Many members work in one direction only: selections
 * are get-only and list loaders are set-only.
 */
using System.Collections;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Estoque
{
    public interface IFormularioBalancoEstoque : ITela
    {
        IBalancoEstoque BalancoSelecionado { get; }

        MetaDadosPesquisa RetornaComboPesquisa { get; }

        ECriterioPesquisa RetornaCriterioPesquisa { get; }

        string AbertoFechado { get; set; }

        IList<IItemBalanco> ItensBalanco { get; set; }

        /// <summary>
        /// Set-only loader; the entry chosen from this combo comes back through
        /// RetornaComboPesquisa, and PrencheGridContagem pairs the same way with
        /// RetornaContagemGrid.
        /// </summary>
        IList<MetaDadosPesquisa> CarregaComboPesquisa { set; }

        IList<IContagemItemBalanco> ContagemItemBalanco { get; set; }

        string Condicao { get; set; }   

        IItemBalanco RetornaItemBalancoAtual { get; }

        IContagemItemBalanco RetornaContagemItemBalanco { get; }

        string Observacoes { get; }

        string NomeBalanco { get; }

        /// <summary>
        /// A byte rather than a bool, so more than two states can pass; no values are named in this
        /// contract.
        /// </summary>
        byte HabilitaFlag { get; set; }

        /// <summary>
        /// A non-generic IList, so readers must cast its elements.
        /// </summary>
        IList Usuario { get; set; }

        string NovaContagem { get; set; }

        IList<IContagemBalanco> PrencheGridContagem {set; }

        IContagemBalanco RetornaContagemGrid { get; }

        bool chkAtualizaEstoque { get; set; }

        string CaminhoArquivo { get; set; }

        IContagemBalanco ContagemImportacao { get; }

        int QtdeCaracteres  { get; }

        IList<IContagemPorCodigoBarras> ContagemPorCodigoBarras { get; set; }

        IBarraDeProgresso BarraDeProgresso { get; }

        void AtualizarItemAtualGridItens();

        void PreencheComboBalanco();

        void DesabilitaNomeBalano();

        void LimpaCampos();

        /// <summary>
        /// Returns a bool for a permission of the given ETipoPermissao and passes mensagemLog
        /// along, much as ITelaSenha takes Permissao and MensagemLog.
        /// </summary>
        bool ObterPermissao(ETipoPermissao tipoPermissao, string mensagemLog);

        void PreencheComboImportacaoContagem();

        bool SomenteItensComContagem { get; }

        IContagemBalanco ContagemItensSemContagem { get; }
        void AtualizeComboContagens();
    }
}

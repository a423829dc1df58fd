/*
 * User-control form of the order search, on ITela and ICriterioPesquisaPedido, holding its
 * IControladorPesquisaPedido and another ITela in Wonner. It has the same result, multi-select,
 * status fill, restriction and clear members as IPesquisaPedido, and adds type fill, a report
 * mode, grid focus and the ExecutarInicialmente and ExecutarFinalmente calls.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa
{
    public interface IPesquisaPedido_UC :
        ITela, ICriterioPesquisaPedido
    {        
        IControladorPesquisaPedido Controlador { get; set; }
        IPedido ObtemResultado();
        IList<IPedido> ObtemResultados();
        void PreencherSituacoes();
        void PreencherTipoPedido();
        void ModoSelecaoMultipla(bool ativar);
        /// <summary>
        /// Returns a bool, unlike SelecionarPedido on IPesquisaPedido, which returns nothing.
        /// </summary>
        bool SelecionarPedidos();
        void ModoRelatorio();
        void SetFocusGrade();
        void ExecutarInicialmente();
        void ExecutarFinalmente();

        object FonteDados { get; set; }
        /// <summary>
        /// An ITela reference the control keeps, settable from outside.
        /// </summary>
        ITela Wonner { get; set; }
        void MostrarSomente(EFiltroPedidos situacoes, EFiltroPedidos tiposPedido);
        void LimparConsultaPedido();
    }
}

/*
 * Declares a fixed-asset controller that extends the shared presentation, screen and
 * basic-operation contracts and adds lookups: the ETipoMercadoria values, products and main
 * products filtered by a string argument, and IBemImobilizado records matched by initials.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.BemImobilizado
{
    public interface IControladorBemImobilizado : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas
    {
        List<ETipoMercadoria> ObtenhaTiposMercadorias();
        /// <summary>
        /// Both product lookups return a concrete List&lt;IProduto&gt;, while ObtenhaBemPrincipal
        /// returns IList.
        /// </summary>
        List<IProduto> ObtenhaProdutos(string Iniciais);
        List<IProduto> ObtenhaProdutosPrincipais(string Iniciais);
        IList<IBemImobilizado> ObtenhaBemPrincipal(string iniciais);
    }
}

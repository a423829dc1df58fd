/*
 * Builds the data for the order report. The constructor does the main work. For each order it asks
 * the order facade for item groups, filtered by supplier when one is given. It adapts each group
 * through CriadorControladorRelatorios, sorts the groups by supplier company name and assigns them
 * to the report's ListaGruposItens. Creating the controller therefore fills the report.
 * RetornaGradesDoPedido turns one group's grids into DTOs listing size descriptions and records
 * the largest size count on the report. ObtemEmpresa reads the logged-in company from the security
 * session.
 */
using System.Collections.Generic;
using System.Linq;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao.Relatorios
{
    public class ControladorRelatorioPedidos : IControladorRelatorioPedidos
    {
        public ControladorRelatorioPedidos(IRelatorioPedidos relatorio, IList<IPedido> pedidos, IFornecedor fornecedor)
        {
            IFachadaPedido fachada = PrototipoCriador.Criadores.Fachada.CriadorFachadaPedido.Crie();
            IList<IGrupoItensPedidoFornecedor> gruposItensPedido = new List<IGrupoItensPedidoFornecedor>();
            foreach (var pedido in pedidos)
            {
                IList<PrototipoCriador.Interfaces.DominioProblema.Logistica.IGrupoItensPedidoFornecedor> grupos;
                // A null supplier selects the overload without a supplier argument, which returns
                // that order's groups without the supplier filter.
                if (fornecedor != null)
                {
                    grupos = fachada.ObtenhaGrupoItensPedidoParaRelatorio(pedido, fornecedor);
                }
                else
                {
                    grupos = fachada.ObtenhaGrupoItensPedidoParaRelatorio(pedido);
                }
                // Groups from all orders are gathered into one flat list in order sequence before
                // any adapting.
                foreach (var g in grupos)
                {
                    gruposItensPedido.Add(g);
                }
            }

            IList<IGrupoItensPedidoRelatorioPedido> gruposRetorno = new List<IGrupoItensPedidoRelatorioPedido>();

            foreach (var grupoItensPedido in gruposItensPedido)
            {
                IGrupoItensPedidoRelatorioPedido novoGrupoItensPedido =
                    CriadorControladorRelatorios.CrieAdaptadorGrupoItensFornecedor(grupoItensPedido);
                gruposRetorno.Add(novoGrupoItensPedido);
            }

            // LINQ OrderBy is stable, so groups with the same RazaoSocialFornecedor keep the
            // sequence in which their orders were given.
            gruposRetorno = gruposRetorno.OrderBy(g => g.RazaoSocialFornecedor).ToList();
            // Replaces any earlier list on the report rather than appending to it.
            relatorio.ListaGruposItens = gruposRetorno;
        }

        /// <summary>
        /// Fetches grids by the group's order, supplier and nota fiscal identifiers. It returns one
        /// dtoGrade per grid, with each size description added in the grid's size order.
        /// </summary>
        public List<IGradeRelatorio> RetornaGradesDoPedido(
            IGrupoItensPedidoRelatorioPedido grupoItensPedido,
            IRelatorioPedidos relatorio)
        {
            IFachadaGrade _fachadaGrade = CriadorFachadaGrade.Crie();
            IGradeRelatorio novaGrade;
            List<IGradeRelatorio> gradesRetorno = new List<IGradeRelatorio>();
            IList
                <PrototipoCriador.Interfaces.DominioProblema.Logistica.IGrade>
                grades =
                    _fachadaGrade.ObtenhaGradePorPedido(grupoItensPedido.IdentificadorPedido,
                        grupoItensPedido.CodigoFornecedor, grupoItensPedido.IdentificadorNotaFiscal);
            // Running maximum of sizes per grid. Example: grids with 3, 5 and 4 sizes leave 5.
            int MaxiTamanhos = 0;
            foreach (var grade in grades)
            {
                int qtdTamanhos = 0;
                novaGrade = new PrototipoCriador.Interfaces.DominioProblema.DTO.Logistica.dtoGrade();
                novaGrade.Descricao = grade.Categoria;
                foreach (var tamanho in grade.Tamanhos)
                {
                    novaGrade.AddTamanho(tamanho.Descricao);
                    qtdTamanhos++;
                }
                if (MaxiTamanhos < qtdTamanhos)
                {
                    MaxiTamanhos = qtdTamanhos;
                }
                // Written on each pass, so the report holds the maximum so far during the loop.
                relatorio.QtdMaximaTamanhos = MaxiTamanhos;
                gradesRetorno.Add(novaGrade);
            }
            // Also written after the loop, so with no grids the report's QtdMaximaTamanhos is set
            // to 0.
            relatorio.QtdMaximaTamanhos = MaxiTamanhos;
            return gradesRetorno;
        }

        public IEmpresa ObtemEmpresa()
        {
            // Reads the session item stored under "EmpresaLogada" from the current principal's
            // session.
            return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
        }
    }
}

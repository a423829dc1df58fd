/*
 * Supports the collection-order report. It returns the logged-in company, cached in a static field
 * shared across instances, and groups collection orders by collection number with boxes, pairs and
 * totals summed per group.
 */
using System.Collections.Generic;
using System.Linq;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    public class ControladorRelatorioOrdemColeta : IControladorRelatorioOrdemColeta
    {
        /// <summary>
        /// Static; holds the last company loaded and is reloaded when the logged-in company
        /// differs.
        /// </summary>
        private static IEmpresa _empresa;

        public IEmpresa ObtemEmpresa()
        {
            // The session item "EmpresaLogada" supplies the code. The cached company is reused
            // only while its code matches; otherwise it is reloaded through the facade and the
            // cache is replaced. Equals compares the two codes as objects.
            IEmpresa empresaLogada = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
            IEmpresa empresa = _empresa;
            if (empresa == null || !Equals(empresa.Codigo, empresaLogada.Codigo))
            {
                IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
                empresa = fachadaEmpresa.Consultar(empresaLogada.Codigo);
                _empresa = empresa;
            }

            return empresa;
        }

        public IList<IGrupoOrdemColeta> ObtemGruposDeOrdemColeta(IList<IOrdemColeta> listaOrdemColeta)
        {
            IList<IGrupoOrdemColeta> grupoOrdemColetas = new List<IGrupoOrdemColeta>();
            // Each distinct NumeroColeta yields one group, in order of first appearance; for
            // example, orders A(5), B(7), C(5) give [5: A, C] and [7: B]. A later order whose
            // number is already grouped is skipped, and an empty input list returns an empty list.
            foreach (var ordemColeta in listaOrdemColeta)
            {
                IGrupoOrdemColeta grupoOrdemColeta = CriadorConceitosPedido.CrieGrupoOrdemColeta();
                grupoOrdemColeta.NumeroColeta = ordemColeta.NumeroColeta;
                if (ListaOrdemColetaPossuiGrupoColeta(grupoOrdemColetas, grupoOrdemColeta))
                    continue;
                // Scans the whole list again, so every order with the same number, the current one
                // included, is added and all its items summed. The work grows with the square of
                // the list size.
                foreach (var ordemColetaAux in listaOrdemColeta)
                {
                    if (ordemColeta.NumeroColeta == ordemColetaAux.NumeroColeta)
                    {
                        grupoOrdemColeta.ListaOrdensColeta.Add(ordemColetaAux);
                        foreach (var itemOrdemColeta in ordemColetaAux.Itens)
                        {
                            grupoOrdemColeta.TotalCaixas += itemOrdemColeta.QuantidadeCaixas;
                            grupoOrdemColeta.TotalPares += itemOrdemColeta.QuantidadePares;
                            grupoOrdemColeta.TotalDaColeta += itemOrdemColeta.Total;
                        }
                    }
                }
                grupoOrdemColetas.Add(grupoOrdemColeta);
            }
            return grupoOrdemColetas;
        }

        /// <summary>
        /// True when the list already holds a group with the same NumeroColeta.
        /// </summary>
        private bool ListaOrdemColetaPossuiGrupoColeta(IList<IGrupoOrdemColeta> listaGrupoColeta, IGrupoOrdemColeta grupoOrdemColeta)
        {
            if (listaGrupoColeta.Any(oc => oc.NumeroColeta == grupoOrdemColeta.NumeroColeta))
                return true;
            return false;
        }
    }
}

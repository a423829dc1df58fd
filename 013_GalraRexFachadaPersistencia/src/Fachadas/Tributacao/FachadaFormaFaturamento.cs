/*
 * Reads billing forms through IFachadaFormaFaturamento: one by code, one with the properties for a
 * given state, or a list of grid rows from a search. Every method calls GetMapeador, which asks
 * CriadorMapeadorConceitosTributacao for an IMapeadorFormaFaturamento, so no mapper is held in a
 * field.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Fachadas.Tributacao
{
    public class FachadaFormaFaturamento : ObjetoRemotoAbstrato, IFachadaFormaFaturamento
    {
        public IFormaFaturamento ObtenhaFormaFaturamento(long codigo)
        {
            return GetMapeador().ObtenhaFormaFaturamento(codigo);
        }

        public IFormaFaturamento ObtenhaFormaFaturamentoComPropriedadesDoEstado(long codigo, string uf)
        {
            // The state code uf is forwarded as given, with no case or length check here.
            return GetMapeador().ObtenhaFormaFaturamentoComPropriedadesDoEstado(codigo, uf);
        }

        public IList<IFormaFaturamentoGrade> ObtenhaFormasDeFaturamento(string valor, EFiltrosPesquisa tipoFiltro)
        {
            // The search returns IFormaFaturamentoGrade items, not full IFormaFaturamento objects.
            return GetMapeador().ObtenhaFormasDeFaturamento(valor, tipoFiltro);
        }

        private IMapeadorFormaFaturamento GetMapeador()
        {
            return CriadorMapeadorConceitosTributacao.CrieMapeadorFormaFaturamento();
        }
    }
}

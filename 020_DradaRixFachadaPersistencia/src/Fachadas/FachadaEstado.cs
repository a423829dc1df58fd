/*
 * Resolves a state from its UF code through the state mapper, which it requests from
 * CriadorMapeadorAtributosPessoa on every call. Unlike the other facades, its mapper accessor is
 * public.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    public class FachadaEstado:ObjetoRemotoAbstrato, IFachadaEstado
    {
        public IEstado ObtenhaEstado(string UF)
        {
            return this.ObtenhaMapeador().ObtenhaEstado(UF);
        }

        public IMapeadorEstado ObtenhaMapeador()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorEstado(); 
        }
    }
}

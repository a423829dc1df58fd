/*
 * Provides employee lookups and salesperson searches through IFachadaFuncionario, using
 * IMapeadorFuncionario for employees and IMapeadorVendedor for salespeople. Each getter asks its
 * own creator for a mapper on every call, so the two kinds of query share nothing.
 */
using System;
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Fachadas.Papel
{
    public class FachadaFuncionario : ObjetoRemotoAbstrato, IFachadaFuncionario
    {
        private IMapeadorFuncionario GetMapeadorFuncionario()
        {
            return CriadorMapeadorFuncionario.CrieMapeadorFuncionario();
        }

        private IMapeadorVendedor GetMapeadorVendedor()
        {
            return CriadorMapeadorVendedor.CrieMapeadorVendedor();
        }

        public IFuncionario ObtenhaFuncionario(Int64 codigo)
        {
            // Fetches a single employee by code, and the mapper decides what happens when the code
            // is missing.
            return GetMapeadorFuncionario().ObtenhaFuncionario(codigo);
        }

        public IList<IFuncionario> ObtenhaFuncionarios(string valor, EFiltrosPesquisa filtro)
        {
            return GetMapeadorFuncionario().ObtenhaFuncionarios(valor, filtro);
        }

        public IList<IVendedor> ObtenhaVendedores(string valor, EFiltrosPesquisa filtro)
        {
            // Salespeople come from a separate mapper as IVendedor rather than IFuncionario, while
            // valor and filtro pass through unchanged.
            return GetMapeadorVendedor().ObtenhaVendedores(valor, filtro);
        }
    }
}

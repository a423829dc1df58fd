/*
 * Singleton that creates search facades: for a given type it asks CriadorAbstrato to build an
 * instance and returns it as IFachadaPesquisa.
 */
using System;
using JalteTia.Fachadas.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;
using JalteTia.Utilitarios.Criadores;

namespace JalteTia.Fachadas.Criadores
{
    #region Documentacao

    /// <summary>
    /// Criador de serviço de criação da Pesquisa
    /// </summary>
    /// <alteracoes>
    /// Data de Criação: 12/04/2010
    /// </alteracoes>

    #endregion

    public class CriadorServicoPesquisa
    {
        private static CriadorServicoPesquisa instaciaSolitaria = new CriadorServicoPesquisa();

        private CriadorServicoPesquisa()
        {
        }

        public static CriadorServicoPesquisa ObtenhaInstancia()
        {
            return instaciaSolitaria;
        }
        
        public IFachadaPesquisa ObtenhaServicoPesquisa(Type tipo)
        {
            // The cast throws InvalidCastException if the created object does not implement
            // IFachadaPesquisa; a null result passes through as null.
            return (IFachadaPesquisa)CriadorAbstrato.Instancia.Instancie(tipo);
        }
    }
}

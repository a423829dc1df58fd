/*
 * Holds the search criteria as a dictionary from filter to its values. The property exposes the
 * field directly, so it stays null until a caller assigns one.
 */
using System;
using System.Collections.Generic;
using JalteTia.Utilitarios.UnitOfWork;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Utilitários
{
    [Serializable]
    public class CriteriosConsulta
    {
        private IDictionary<EFiltrosPesquisa, ValoresPesquisa> _criteriosDaConsulta;
        public IDictionary<EFiltrosPesquisa, ValoresPesquisa> CriteriosDaConsulta
        {
            get { return _criteriosDaConsulta; }
            set { _criteriosDaConsulta = value; }
        }
    }
}

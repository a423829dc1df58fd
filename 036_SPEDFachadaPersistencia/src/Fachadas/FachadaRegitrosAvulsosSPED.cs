/*
 * Forwards save, update, delete and lookup of standalone records to a mapper created anew on each
 * call; results and boolean flags come straight from the mapper.
 */
using System;
using SPED.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;
using JalteTia.Apresentacao.Dinamica.Intefaces;
using SPED.FachadaPersistencia.Mapeadores.Interfaces;
using SPED.FachadaPersistencia.Mapeadores.Criadores;

namespace SPED.FachadaPersistencia.Fachadas
{
    /// <summary>
    /// Fachada
    /// </summary>
    public class FachadaRegitrosAvulsosSPED : IFachadaRegistrosAvulsosSPED
    {


        public Boolean SalvarRegistro(IDadosInformacao registro) 
        {
            IMapeadorRegistro map = CriadorMapeadoresSPED.CrieMapeadorRegistro();
            return map.SalvarRegistro(registro);
        }

        public Boolean AtualizarRegistro(IDadosInformacao registro) 
        {
            IMapeadorRegistro map = CriadorMapeadoresSPED.CrieMapeadorRegistro();
            return map.Atualizarregistro(registro);
        }

        public Boolean ExcluirRegistro(IDadosInformacao registro) 
        {
            IMapeadorRegistro map = CriadorMapeadoresSPED.CrieMapeadorRegistro();
            return map.ExcluirRegistro(registro);
        }

        /// <summary>
        /// The lookup fills field values into the given record and returns it, so callers pass a
        /// record whose identifier and fields are already set.
        /// </summary>
        public IDadosInformacao PesquisarRegistro(IDadosInformacao registro) 
        {
            IMapeadorRegistro map = CriadorMapeadoresSPED.CrieMapeadorRegistro();
            return map.PesquisarRegistro(registro);
        }
    }
}

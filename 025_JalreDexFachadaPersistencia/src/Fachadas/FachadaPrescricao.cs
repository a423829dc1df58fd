/*
 * Routes prescription reads and writes to an IMapeadorPrescricao. Each method creates its own
 * mapper through CriadorMapeadoresReceituarioOptico instead of going through a shared helper. The
 * facade mostly renames calls, so the mapper method behind each public one has a different name.
 * Only the save and change operations carry the Validar attribute.
 */
#region Bibliotecas

using System.Collections.Generic;
using JalteTia.Anotadores.DominioProblema;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

#endregion

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaPrescricao : ObjetoRemotoAbstrato, IFachadaPrescricao
    {
        #region Métodos Públicos

        public IPrescricao ObtenhaPrescricao(long codPrescricao)
        {
            IMapeadorPrescricao mapeador = CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao();
            return mapeador.ConsultaPrescricao(codPrescricao);
        }
        /// <summary>
        /// Returns the concrete List&lt;IPrescricao&gt;, unlike the IList returned by the filtered
        /// query below.
        /// </summary>
        public List<IPrescricao> ObtenhaTodasPrescricaos()
        {
            IMapeadorPrescricao mapeador = CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao();
            return mapeador.ObtemTodasPrescricaos();
        }
        /// <summary>
        /// Both filters are strings and are passed as valor first, then tipo, so they must keep
        /// that order.
        /// </summary>
        public IList<IPrescricao> ObtenhaPrescricaos(string valorFiltro, string tipoFiltro)
        {
            IMapeadorPrescricao mapeador = CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao();
            return mapeador.ObtenhaTodos(valorFiltro, tipoFiltro);
        }

        /// <summary>
        /// Validar comes from JalteTia.Anotadores.DominioProblema and marks only the two write
        /// methods. ExcluirPrescricao and the reads do not carry it.
        /// </summary>
        [Validar]
        public IPrescricao SalvarPrescricao(IPrescricao receita)
        {
            IMapeadorPrescricao mapeador = CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao();
            return mapeador.SalvarPrescricao(receita);
        }
        public void ExcluirPrescricao(IPrescricao receita)
        {
            IMapeadorPrescricao mapeador = CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao();
            mapeador.ExcluirPrescricao(receita);
        }

        [Validar]
        public void AlterarPrescricao(IPrescricao receita)
        {
            IMapeadorPrescricao mapeador = CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao();
            mapeador.AlterarPrescricao(receita);
        }
        public IPrescricao ObtenhaUltimaPrescricaoPaciente(IPaciente paciente)
        {
            IMapeadorPrescricao mapeador = CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao();
            // Finds the patient's latest prescription through the mapper's
            // ConsultaUltimaPrescricaoPaciente.
            return mapeador.ConsultaUltimaPrescricaoPaciente(paciente);
        }
        #endregion
    }
}

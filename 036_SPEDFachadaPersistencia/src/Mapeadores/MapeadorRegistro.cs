/*
 * Implements record persistence by passing every call to the shared XML store singleton, so all
 * mappers read and write the same in-memory document and file. Return values are whatever the
 * store reports.
 */
using System;
using SPED.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Apresentacao.Dinamica.Intefaces;
using JalteTia.Apresentacao.Dinamica;
using JalteTia.Utilitarios;


namespace SPED.FachadaPersistencia.Mapeadores
{
    public class MapeadorRegistro : IMapeadorRegistro
    {
        public Boolean SalvarRegistro(IDadosInformacao registro)
        {
            return UtilitarioPersistenciaXml.Instancia.SalvarRegistro(registro);
        }

        public bool Atualizarregistro(IDadosInformacao registro)
        {
            return UtilitarioPersistenciaXml.Instancia.AtualizarRegistro(registro);
        }

        public bool ExcluirRegistro(IDadosInformacao registro)
        {
            return UtilitarioPersistenciaXml.Instancia.ExcluirRegistro(registro);
        }

        public IDadosInformacao PesquisarRegistro(IDadosInformacao registro)
        {
            return UtilitarioPersistenciaXml.Instancia.PesquisarRegistro(registro);
        }
    }
}

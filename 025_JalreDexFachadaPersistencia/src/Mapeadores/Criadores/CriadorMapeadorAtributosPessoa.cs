/*
 * Static entry points that each return the mapper resolved by the inherited Crie for one
 * interface: patient, attribute, prescriber, laboratory or clinic.
 */
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace JalreDex.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorAtributosPessoa : CriadorAbstrato
    {
        public static IMapeadorPaciente CrieMapeadorPaciente()
        {
            return Crie<IMapeadorPaciente>();
        }

        /// <summary>
        /// This resolves the same IMapeadorAtributo interface that CrieMapeadorAtributo resolves in
        /// the optical-prescription creator.
        /// </summary>
        public static IMapeadorAtributo CrieMapeadorAtributosPaciente()
        {
            return Crie<IMapeadorAtributo>();
        }

        public static IMapeadorPrescritor CrieMapeadorPrescritor()
        {
            return Crie<IMapeadorPrescritor>();
        }

        public static IMapeadorLaboratorio CrieMapeadorLaboratorio()
        {
            return Crie<IMapeadorLaboratorio>();
        }

        public static IMapeadorClinica CrieMapeadorClinica()
        {
            return Crie<IMapeadorClinica>();
        }
    }
}

/*
 * Static factory that returns the IMapeadorLogSenha obtained from the inherited generic
 * CriadorAbstrato.Crie, selected only by the interface type.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorLog : CriadorAbstrato
    {
        public static IMapeadorLogSenha CrieMapeadorLogSenha()
        {
            return CriadorAbstrato.Crie<IMapeadorLogSenha>();
        }
    }
}

/*
 * Two static factories, one for IMapeadorGrade and one for IMapeadorTamanho. Each forwards its
 * interface to the inherited CriadorAbstrato.Crie and returns the result. They are independent and
 * keep no state.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica
{
    public class CriadorMapeadoresGrade : CriadorAbstrato
    {
        public static IMapeadorGrade CrieMapeadorGrade()
        {
            return Crie<IMapeadorGrade>();
        }

        public static IMapeadorTamanho CrieMapeadorTamanho()
        {
            return Crie<IMapeadorTamanho>();
        }

    }
}

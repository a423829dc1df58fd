/*
 * Static entry point that returns the control-panel mapper resolved by the inherited Crie for
 * IMapeadorPainelControle.
 */
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace JalreDex.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorConfiguracoes : CriadorAbstrato
    {
        public static IMapeadorPainelControle CrieMapeadorPainelControle()
        {
            return Crie<IMapeadorPainelControle>();
        }
    }
}

/*
 * Static factory that asks the inherited CriadorAbstrato.Crie for an
 * IMapeadorRelVendedorRepresentacao and returns it without further handling.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Relatorios;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Relatorios
{
    public class CriadorMapeadorRelVendedorRepresentacao : CriadorAbstrato
    {
        public static IMapeadorRelVendedorRepresentacao CrieMapeadorRelVendedorRepresentacao()
        {
            return CriadorAbstrato.Crie<IMapeadorRelVendedorRepresentacao>();
        }
    }
}

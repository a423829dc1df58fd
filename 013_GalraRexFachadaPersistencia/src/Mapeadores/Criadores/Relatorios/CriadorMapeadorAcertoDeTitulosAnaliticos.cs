/*
 * Returns an IMapeadorAcertoDeTitulosAnaliticos from the inherited CriadorAbstrato.Crie. The class
 * sits under Relatorios, but the interface it returns is declared in the Financeiro interfaces
 * namespace.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Relatorios
{
   public class CriadorMapeadorAcertoDeTitulosAnaliticos: CriadorAbstrato
   {
       public static IMapeadorAcertoDeTitulosAnaliticos CrieMapeadorAcertoDeTitulosAnaliticos()
       {
           return CriadorAbstrato.Crie<IMapeadorAcertoDeTitulosAnaliticos>();
       }
   }
}

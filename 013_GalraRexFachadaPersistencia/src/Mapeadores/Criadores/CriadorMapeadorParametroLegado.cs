/*
 * Supplies callers with an IMapeadorParametrosLegado by handing that interface as the type
 * argument to the inherited CriadorAbstrato.Crie.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores
{
   public class CriadorMapeadorParametroLegado: CriadorAbstrato
   {
       public static IMapeadorParametrosLegado CrieMapeadorParametroLegado()
       {
           return CriadorAbstrato.Crie<IMapeadorParametrosLegado>();

       }
   }
}

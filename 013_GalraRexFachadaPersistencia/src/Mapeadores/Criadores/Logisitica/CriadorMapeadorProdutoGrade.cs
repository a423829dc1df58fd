/*
 * Static factory for IMapeadorProdutoGrade. The inner call carries a type argument, so it targets
 * the inherited generic Crie instead of calling this parameterless Crie again.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica
{
    public class CriadorMapeadorProdutoGrade : CriadorAbstrato
    {
        public static IMapeadorProdutoGrade Crie()
        {
            return Crie<IMapeadorProdutoGrade>();
        }
    }
}

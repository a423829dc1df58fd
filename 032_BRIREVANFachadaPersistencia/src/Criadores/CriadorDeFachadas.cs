/*
 * Static factory for the four facade interfaces. Each method only forwards its interface type to
 * the inherited generic CriadorAbstrato.Crie, so callers get an implementation without naming a
 * concrete class. Which object comes back, and whether it is new or shared, is decided inside
 * Crie.
 */
using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
using BRIREVAN.FachadaPersistencia.Fachada;
using BRIREVAN.FachadaPersistencia.Mapeadores;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;

using JalteTia.Utilitarios.Criadores;

namespace BRIREVAN.FachadaPersistencia.Criadores
{
    public class CriadorDeFachadas : CriadorAbstrato
    {
        public static IFachadaFonteDados CrieFachadaFonteDados()
        {
            return CriadorAbstrato.Crie<IFachadaFonteDados>();
        }
        public static IFachadaFornecedor CrieFachadaFornecedor()
        {
            return CriadorAbstrato.Crie<IFachadaFornecedor>();
        }
        public static IFachadaGrupoProduto CrieFachadaGrupoProduto()
        {
            return CriadorAbstrato.Crie<IFachadaGrupoProduto>();
        }
        
        public static IFachadaProduto CrieFachadaProduto()
        {
            return CriadorAbstrato.Crie<IFachadaProduto>();
        }
    }
}

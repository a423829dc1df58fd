/*
 * Single static creator that obtains the IFachadaEmpresaExtendida facade from the inherited
 * generic Crie.
 */
using JalteTia.Utilitarios.Criadores;
using SPED.PrototipoCriador.Interfaces.Fachada;

namespace SPED.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaEmpresaExtendida : CriadorAbstrato
    {
        public static IFachadaEmpresaExtendida CrieFachadaResponsavelTecnico()
        {
            return Crie<IFachadaEmpresaExtendida>();
        }
    }
}

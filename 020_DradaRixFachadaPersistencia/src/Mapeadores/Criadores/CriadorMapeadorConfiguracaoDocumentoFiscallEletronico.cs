/*
 * Supplies the electronic fiscal document configuration mapper through a static Crie that calls
 * the inherited generic Crie<T> for that interface.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorConfiguracaoDocumentoFiscallEletronico:CriadorAbstrato
    {
        public static IMapeadorConfiguracaoDocumentoFiscalEletronico Crie()
        {
            return Crie<IMapeadorConfiguracaoDocumentoFiscalEletronico>(); 
        }
    }
}

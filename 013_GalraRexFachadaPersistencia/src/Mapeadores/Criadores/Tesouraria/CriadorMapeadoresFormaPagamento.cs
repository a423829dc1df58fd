/*
 * Gathers the payment form, document type and bank mapper factories, taking their interfaces from
 * the Tesouraria, Financeiro and root interface namespaces. Each method passes its interface type
 * to the inherited CriadorAbstrato.Crie and returns what that call yields. They share nothing and
 * need no call order.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;
using JalteTia.Utilitarios.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tesouraria
{
    
    public class CriadorMapeadoresFormaPagamento: CriadorAbstrato
    {
        public static IMapeadorFormaPagamento CrieMapeadorFormaPagamento()
        {
            return Crie<IMapeadorFormaPagamento>();
        }

        public static IMapeadorTipoDocumento CrieMapeadorTipoDocumento()
        {
            return Crie<IMapeadorTipoDocumento>();
        }


        public static IMapeadorBanco CrieMapeadorBanco()
        {
            return Crie<IMapeadorBanco>();
        }
   
    }
}

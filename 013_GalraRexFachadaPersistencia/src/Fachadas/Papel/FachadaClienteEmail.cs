/*
 * Adds client email storage to the partial FachadaCliente through IFachadaEmail. Each insert,
 * update, delete and listing by type goes to an IMapeadorEmailCliente from CriadorMapeadorEmail,
 * fetched anew on every call. No fields are read.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Fachadas.Papel
{
    public partial class FachadaCliente : IFachadaEmail
    {
        private IMapeadorEmailCliente GetMapeadorEmail()
        {
            return CriadorMapeadorEmail.CrieMapeadorEmailCliente();
        }

        public IEmail InsiraEmail(IEmail emailCliente, long codigoCliente)
        {
            // Returns the IEmail the mapper gives back for the address it inserted under
            // codigoCliente.
            return GetMapeadorEmail().Insira(emailCliente, codigoCliente);
        }

        public void AtualizeEmail(IEmail emailCliente)
        {
            GetMapeadorEmail().Atualize(emailCliente);
        }

        public void ElimineEmail(long codigo)
        {
            GetMapeadorEmail().Elimine(codigo);
        }

        public IList<IEmail> ObtenhaTodosEmails(long codigoCliente, ETipoEmail tipoEmail)
        {
            // The listing is narrowed by tipoEmail, and the mapper's ObtenhaTodosPorCliente
            // applies that filter.
            return GetMapeadorEmail().ObtenhaTodosPorCliente(codigoCliente, tipoEmail);
        }
    }
}

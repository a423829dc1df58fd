using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Papel
{
    /// <summary>
    /// E-mail contact operations shared by the customer and supplier facades.
    /// </summary>
    [ObjetoRemoto]
    public interface IFachadaEmail
    {

        /// <summary>
        /// Inserts the e-mail tied to the related record code and returns the stored e-mail.
        /// </summary>
        IEmail InsiraEmail(IEmail email, long codigoRelacionado);
        void AtualizeEmail(IEmail email);
        void ElimineEmail(long codigo);
        /// <summary>
        /// Lists the e-mails of a related record; the facade (customer or supplier) tells which kind
        /// of record the code refers to. A type keeps only the e-mails of that category that receive
        /// documents; null lists them all.
        /// </summary>
        IList<IEmail> ObtenhaTodosEmails(long codigoRelacionado, ETipoEmail tipoEmail);

    }
}

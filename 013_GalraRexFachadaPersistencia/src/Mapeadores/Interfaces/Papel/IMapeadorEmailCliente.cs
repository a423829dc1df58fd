using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    /// <summary>
    /// E-mail persistence bound to customers.
    /// </summary>
    public interface IMapeadorEmailCliente : IMapeadorEmail
    {
        /// <summary>
        /// Busca pelo e-mail que tenha o codigo de cliente informado.
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="tipoEmail">Tipo do e-mail</param>
        /// <returns>Lista de e-mail que pertence ao cliente.</returns>
        IList<IEmail> ObtenhaTodosPorCliente(long codigoCliente, ETipoEmail tipoEmail);

        /// <summary>
        /// Links the new e-mail to the customer code. The base Insira without a code has no owner
        /// to attach it to.
        /// </summary>
        IEmail Insira(IEmail emailCliente, long codigoCliente);
    }
}

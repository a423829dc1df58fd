/*
 * Adds supplier-specific operations to the base e-mail mapper: insert tied to a supplier code, and
 * listing a supplier's e-mails filtered by type.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    public interface IMapeadorEmailFornecedor : IMapeadorEmail
    {
       IEmail Insira(IEmail emailFornecedor, long codigoFornecedor);

       IList<IEmail> ObtenhaTodosPorFornecedor(long codigoFornecedor, ETipoEmail tipoEmail);
    }
}

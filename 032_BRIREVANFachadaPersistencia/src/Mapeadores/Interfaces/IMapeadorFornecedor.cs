/*
 * Mapper contract returning IFornecedor records; its method name differs from the facade's
 * ObtenhaFornecedores.
 */
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorFornecedor
    {
        IList< IFornecedor> ObtenhaTodosFornecedores();
    }

    
}

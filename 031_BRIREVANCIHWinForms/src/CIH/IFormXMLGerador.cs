/*
 * Declares one parameterless method, dadosFornecedor, that implementing forms provide.
 */
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.CIH_WinForms.CIH
{
    public interface IFormXMLGerador
    {
        void dadosFornecedor();
    }
}

using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.CIH_WinForms.Persistencia.Tranferencia;

namespace BRIREVAN.CIH_WinForms.CIH
{
    /// <summary>
    /// Screen contract for showing supplier data.
    /// </summary>
    public interface IFormXMLGerador
    {
        void dadosFornecedor();
    }
}

/*
 * Builds a LayoutArquivo for a file type by passing that type's NomeArquivo to the layout
 * constructor.
 */
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using BRIREVAN.FachadaPersistencia.Utilitarios;

namespace BRIREVAN.FachadaPersistencia.Criadores
{
    public class CriadorLayout
    {
        public static LayoutArquivo Crie(ETipoArquivo tipoArquivo)
        {
            return new LayoutArquivo(tipoArquivo.NomeArquivo);
        }
    }
}

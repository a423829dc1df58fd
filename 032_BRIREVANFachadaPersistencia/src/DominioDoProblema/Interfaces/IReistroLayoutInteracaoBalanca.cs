/*
 * Has the same members as IRegistroLayout but is a separate contract;
 * LayoutArquivoInteracaoBalanca fills its implementation from a Registro node's XML attributes.
 */
using System;

namespace BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces
{
    public interface IReistroLayoutInteracaoBalanca
    {
        int Coluna { get; set; }
        string Colname { get; set; }
        string Tipo { get; set; }
        string Formato { get; set; }
        int Tamanho { get; set; }
        int Decimal { get; set; }
        int Inicio { get; set; }
        int Final { get; set; }
        string Descricao { get; set; }
        string Default { get; set; }
    }
}

/*
 * Holds a size grid in report form. It is filled either from a grid or from stock report grid
 * data. Its size labels are added one at a time as strings to a non-generic list.
 */
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios
{
    public interface IGradeRelatorio
    {
        long Codigo { get; set; }
        string Descricao { get; set; }

        void AddTamanho(string tamanho);
        IList Tamanhos { get; set; }

        void ObtemGradeRelatorio(IGrade gradeRelatorio);

        void ObtemGradeRelatorio(IDadosGradeRelatorioEstoque gradeRelatorio);
    }
}

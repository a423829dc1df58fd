/*
 * Builds a report grid from either a logistics grid or stock report grid data. Each
 * ObtemGradeRelatorio overload copies the code and name, then appends every size description
 * through AddTamanho.
 */
using System;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Logistica
{
    public class dtoGrade : DominioProblema.Logistica.Relatorios.IGradeRelatorio
    {
        private IList _tamanhos;

        public void ObtemGradeRelatorio(DominioProblema.Logistica.IGrade gradeRelatorio)
        {
            Codigo = gradeRelatorio.Id;
            Descricao = gradeRelatorio.Descricao;
            foreach (DominioProblema.Logistica.ITamanho tamanho in gradeRelatorio.Tamanhos)
            {
                AddTamanho(tamanho.Descricao);
            }
        }

        public void ObtemGradeRelatorio(IDadosGradeRelatorioEstoque gradeRelatorio)
        {
            Codigo = gradeRelatorio.Codigo;
            Descricao = gradeRelatorio.NomeGrade;
            foreach (String tamanho in gradeRelatorio.Tamanhos)
            {
                AddTamanho(tamanho);
            }
        }


        public long Codigo { get; set; }

        public string Descricao { get; set; }

        public IList Tamanhos
        {
            get { return _tamanhos; }
            set { _tamanhos = value; }
        }

        public void AddTamanho(String tamanho)
        {
            // Tamanhos stays null until the first size is added, so a grid with no sizes reads
            // null rather than an empty list. The list is never cleared, so calling either
            // overload twice appends the second grid's sizes after the first's.
            if (_tamanhos == null)
            {
                _tamanhos = new ArrayList();
            }
            _tamanhos.Add(tamanho);
        }
    }
}

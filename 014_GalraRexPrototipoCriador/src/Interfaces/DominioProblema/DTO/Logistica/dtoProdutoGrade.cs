/*
 * Holds one product row of a grid report, with text fields and a list of quantities that only
 * grows through AddQuantidade.
 */
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Logistica
{
    public class dtoProdutoGrade : IProdutoGradeRelatorio
    {
        private IList _quantidades;

        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public string Cor { get; set; }

        public string Marca { get; set; }

        public string Categoria { get; set; }

        public string Preco { get; set; }

        public IList Quantidades
        {
            get { return _quantidades; }
        }

        public void AddQuantidade(string quantidade)
        {
            // Quantidades is null until the first call, and each call appends in order, so
            // positions line up with the order in which quantities were added.
            if (_quantidades == null)
            {
                _quantidades = new ArrayList();
            }
            _quantidades.Add(quantidade);
        }
    }
}

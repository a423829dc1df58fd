/*
 * Holds one product row in a grid report, with the price and the per-size quantities kept as
 * strings. Quantities are added one by one, and the list itself cannot be replaced through this
 * interface.
 */
using System.Collections;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios
{
    public interface IProdutoGradeRelatorio
    {
        string Codigo { get; set; }
        string Descricao { get; set; }
        string Cor { get; set; }
        string Marca { get; set; }
        string Categoria { get; set; }

        void AddQuantidade(string quantidade);
        string Preco { get; set; }

        IList Quantidades { get; }
    }
}

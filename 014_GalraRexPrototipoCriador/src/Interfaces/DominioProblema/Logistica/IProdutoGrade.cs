/*
 * Extends the product contract with grid data: code, name, retail price and cost, and links to the
 * manufacturer, supplier, box and size grid. It also adds a reference, an inactive flag and a
 * fiscal code.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IProdutoGrade : IProduto
    {
        string Codigo { get; set; }
        string Nome { get; set; }
        decimal PrecoVarejo { get; set; }
        decimal Custo { get; set; }

        IFabricante Fabricante { get; set; }
        IFornecedor Fornecedor { get; set; }
        ICaixa Caixa { get; set; }
        IGrade Grade { get; set; }
        string Referencia { get; set; }
        bool Inativo { get; set; }

        string CodificacaoFiscal { get; set; }
    }
}

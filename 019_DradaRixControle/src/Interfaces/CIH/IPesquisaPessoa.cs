/*
 * Person search screen contract: exposes the name, CPF and CNPJ filter texts, the chosen filter
 * type, the grid's BindingSource and the selected IPessoa.
 */
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace DradaRix.Controle.Interfaces.CIH
{
    public interface IPesquisaPessoa : IPesquisa, ITela
    {
        IPessoa ObtemResultado();
        string ValorFiltroNome();
        string ValorFiltroCPF();
        string ValorFiltroCNPJ();
        EFiltrosPesquisa TipoFiltro();

        BindingSource ObtenhaGrade();

        /// <summary>
        /// One display method per filter kind, each pairing with the matching value reader above.
        /// </summary>
        void ExibaControleValorPesquisaNome();
        void ExibaControleValorPesquisaCPF();
        void ExibaControleValorPesquisaCNPJ();
    }
}

/*
 * Search panel component that adds rows of controls and filter entries, shows a title, lists its
 * controls and refers to its owning search screen. As an IComponent it can sit in a designer
 * container.
 */
using JalteTia.Apresentacao.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;

namespace JalteTia.Apresentacao.Pesquisa.Interfaces
{
    public interface IPainelPesquisa : IComponent
    {
        void Limpar();
        void AdicioneLinha(ISBControle[] controles);
        void AdicioneNaTabela(ObjetoPesquisaFiltro filtro);
        void ApresentarTitulo(string titulo);
        IList<ISBControle> ObtenhaControles();
        ITelaPesquisa Owner { get; set; }
    }
}

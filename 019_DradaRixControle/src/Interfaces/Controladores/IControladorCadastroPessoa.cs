/*
 * Person registration controller contract: the current IPessoa is a read-write property, alongside
 * add, remove, update, clear and screen-setup operations, a search that takes an IPesquisaPessoa
 * screen, and a list of inconsistencies.
 */
using System.Collections.Generic;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorCadastroPessoa
    {
        IPessoa Pessoa { get; set; }
        void Adicionar();
        void Remover();
        void Atualizar();
        IList<IPessoa> ObtenhaTodos(string filtro, string tipo);
        void AjudanteCaracterizacaoCIH();
        void AjudanteCaracterizacaoBPO();
        void ExibirTelaInicial();
        void Limpar();
        void HabilitarControlesTipoPessoa();
        void BuscaPessoa(IPesquisaPessoa formPesquisa);
        IList<string> GetInconsistencias();
    }
}

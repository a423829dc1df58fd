/*
 * Contract for a person registration screen that covers both CPF-with-sex and CNPJ-with-trade-name
 * records, switched by TipoPessoa. Its phone and address sections are exposed as their own screen
 * contracts. Id and DataNascimento are held as text, so any conversion happens in the code that
 * uses them.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System.Collections.Generic;

namespace DradaRix.Controle.Interfaces.CIH
{
    public interface ICadastroPessoa : ITela
    {
        string Id { get; set; }
        string Nome { get; set; }
        string DataNascimento { get; set; }
        string Email { get; set; }
        ETipoPessoa TipoPessoa { get; set; }
        IList<string> Inconsistencias { get; }

        ICadastroTelefone ControleTelefone { get; }
        ICadastroEndereco ControleEndereco { get; }

        ESexo Sexo { get; set; }
        string CPF { get; set; }
        string NomeFantasia { get; set; }
        string CNPJ { get; set; }

        void ExibaTelaInicial();
        IList<ITelefone> ObtenhaTelefones();
        void DefinaTelefones(IList<ITelefone> value);
        IList<IEndereco> ObtenhaEnderecos();
        void DefinaEnderecos(IList<IEndereco> value);
        void Limpar();
        void HabilitaControlesTipoPessoa();
        void Salvar();
        void Alterar();
        void Remover();

    }
}

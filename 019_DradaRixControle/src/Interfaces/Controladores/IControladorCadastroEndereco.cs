/*
 * Address registration controller contract: add, remove and update take no arguments, so they work
 * from what the controller already holds. ObtenhaTodos returns the address list, and DadosTelaOK
 * reports whether the screen data passes.
 */
using System.Collections.Generic;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorCadastroEndereco
    {
        void Adicionar();
        void Remover();
        void Atualizar();
        IList<IEndereco> ObtenhaTodos();
        void AjudanteCaracterizacaoCIH();
        void AjudanteCaracterizacaoBPO();
        void PesquisarBairro(IPesquisaBairro bairro);
        void PesquisaEndereco(IPesquisaEndereco endereco);
        bool DadosTelaOK();
    }
}

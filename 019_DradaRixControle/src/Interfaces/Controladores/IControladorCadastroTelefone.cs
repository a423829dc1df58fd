/*
 * Phone registration controller contract shaped like the address one: argument-free add, remove
 * and update, a list of ITelefone, and a screen-data validity check.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorCadastroTelefone
    {
        void Adicionar();
        void Remover();
        void Atualizar();
        IList<ITelefone> ObtenhaTodos();
        void AjudanteCaracterizacaoCIH();
        void AjudanteCaracterizacaoBPO();
        bool DadosTelaOK();
    }
}

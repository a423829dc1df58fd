/*
 * Settings controller contract, extending IControladorAbstratoApresentacao with showing the screen
 * and filling in default web services.
 */
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorConfiguracoes : IControladorAbstratoApresentacao
    {
        void Apresentar();
        void PreencherWebServicesPadroes();
    }
}

/*
 * Gives access to a screen and to its controls, either by ID or filtered by type.
 */
using System;
using System.Collections.Generic;

namespace JalteTia.Apresentacao.Interfaces
{
    public interface IGerenciadorApresentacao
    {
        ITela ObtenhaTela();
        ISBControle ObterControle(string IDControle);
        IList<ISBControle> ListaControles(Type tipo);
    }
}

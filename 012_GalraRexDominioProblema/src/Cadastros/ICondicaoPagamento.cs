/*
 * Declares a payment condition made of just a code and a description.
 */
using System;

namespace GalraRex.DominioProblema.Cadastros
{
    public interface ICondicaoPagamento
    {
        Int64 Codigo { get; set; }
        string Descricao { get; set; }
    }
}

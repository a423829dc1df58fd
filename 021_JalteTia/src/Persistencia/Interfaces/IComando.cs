/*
 * Declares a database command that holds SQL text and an IParametros collection. Execute overloads
 * return an int, ObtenhaValorUnico returns a single object, and ObtenhaDataSet, ObtenhaCursor and
 * ObtenhaCursorDesconectado read results back. The command is IDisposable.
 */
using System;
using System.Data;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa um comando no sistema
    ///</summary>
    public interface IComando : IDisposable
    {
        string ComandoSQL { get; set; }

        object ObtenhaValorUnico();

        IParametros Parametros { get; }

        int Execute();

        int Execute(bool dispesarComando);

        int Execute(int timeout);

        int Execute(int timeout, bool dispensarComando);

        DataSet ObtenhaDataSet();

        ICursor ObtenhaCursor();

        ICursor ObtenhaCursor(int timeout);

        ICursor ObtenhaCursorDesconectado();

        ICursor ObtenhaCursorDesconectado(int quantidadeMaxima);
    }
}

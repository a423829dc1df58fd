/*
 * A layout block: its identifier, description, sort order and record list, plus lookup of a record
 * by identifier. The parser assigns Registros after creating the block.
 */
using System.Collections.Generic;
using BRIREVAN.Enumeradores;

namespace BRIREVAN.InterfacesNegocio
{
    public interface IBloco
    {
        string Identificador { get; }
        string Descricao { get; }
        int NumeroLinhas { get; }
        IList<IRegistro> Registros { get; set; }
        EnumeradorOrdenacao Ordem { get; }

        IRegistro ObtenhaRegistro(string identificadorRegistro);
    }
}

/*
 * Screen contract that carries the main connection identifier and the list of branch connections
 * used when generating files.
 */
namespace SPED.Controle.Interfaces.CIH
{
    using System.Collections.Generic;
    using JalteTia.Apresentacao.Interfaces;
    using JalteTia.Persistencia.Entidades;

    public interface ITelaSped : ITela
    {
        IdentificadorDadosConexao _identificador { get; set; }

        IList<IdentificadorDadosConexao> _identificadorFilial { get; set; }
    }
}

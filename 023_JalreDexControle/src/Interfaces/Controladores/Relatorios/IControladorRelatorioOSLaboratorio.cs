/*
 * Declares a report controller contract that presents a report bounded by inicial and final
 * DateTime values.
 */
using System;

namespace JalreDex.Controle.Interfaces.Controladores.Relatorios
{
    public interface IControladorRelatorioOSLaboratorio 
    {
        #region interface

        void ApresentarRelatorioOSLaboratorio(DateTime inicial, DateTime final);

        #endregion
    }
}

/*
 * Describes a screen that is shown with Apresentar and gives access to the Motivo text as a
 * read-write string.
 */
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Autenticacao
{
    public interface ITelaSenhaMotivo : ITela
    {
        void Apresentar();

        #region PROPRIEDADES

        string Motivo { get; set; }

        #endregion PROPRIEDADES
    }
}

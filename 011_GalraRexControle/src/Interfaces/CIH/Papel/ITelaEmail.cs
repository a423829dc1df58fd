/*
 * Declares an e-mail editing screen contract: read-write fields for one entry, write-only lists
 * for the grid and the type choices, the grid selection as a read-only IEmail, and calls to show
 * the screen and switch it to alteration mode.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Papel
{
    public interface ITelaEmail
    {
        long Codigo { get; set; }
        string Email { get; set; }
        ETipoEmail TipoEmailSelecionado { get; set; }
        bool RecebeDocumentos { get; set; }
        string DescricaoEmail { get; set; }
        /// <summary>
        /// Write-only, so the list can be pushed to the screen but not read back through this
        /// contract.
        /// </summary>
        IList<IEmail> Emails { set; }
        IEmail EmailClienteSelecionado { get; }
        IList<ETipoEmail> TipoEmailDisponiveis { set; }
        void Apresentar();
        void AltereStatusParaModoAlteracao();
    }
}

/*
 * Holds a flat register row in which the patient, prescriber and lens data are plain strings
 * rather than linked objects. Only the far and near eye data stay as IPosicaoOcular, and the row
 * is keyed by the service-order number.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IRegistroAviamentoReceituarioOptico
    {
        #region Propriedades
        /// <summary>
        /// Coluna nfism_serie
        /// </summary>
        long NumeroOS { get; set; }
        
        DateTime? DataRegistro { get; set; }
        
        DateTime? DataEntrega { get; set; }

        string NomePaciente { get; set; }
        string EnderecoPaciente { get; set; }
        string MeioCompensatorio { get; set; }
        IPosicaoOcular Longe { get; set; }
        IPosicaoOcular Perto { get; set; }
        string TipoLente { get; set; }
        string MarcaLente { get; set; }
        string Prescritor { get; set; }
        string RegPrescritor { get; set; }
        #endregion
    }
}

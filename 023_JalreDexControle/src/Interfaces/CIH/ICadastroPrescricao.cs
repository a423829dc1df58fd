/*
 * Describes the prescription entry screen as an ITela. Callers can enable or disable groups of
 * controls, clear them, and read the inconsistencies found. The screen holds an IPrescricao in BPO
 * and exposes each LONGE and PERTO measure, per OD/OE side, plus the acuity values. Every measure
 * is a string and every code is a long, so converting a measure to a number is left to whoever
 * reads it.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface ICadastroPrescricao : ITela
	{
        /// <summary>
        /// Takes a flag that switches the group on or off, unlike the two FonteArmacao methods
        /// below, which take no argument.
        /// </summary>
        void HabiliteControlesPorTipoPrescricao(bool habilitar);
        void HabiliteControlesFonteArmacaoOculos();
        void HabiliteControlesFonteArmacaoLenteContato();
        void HabiliteControlesAcuidadeVisual(bool habilitar);
        void HabiliteControlesLonge(bool habilitar);
        void HabiliteControlesPerto(bool habilitar);
        void HabiliteControlesAdicaoPerto(bool habilitar);
		/// <summary>
		/// Get-only: callers read this list but cannot assign a new one through the interface.
		/// </summary>
		IList<string> Inconsistencias { get; }
		/// <summary>
		/// Settable, so a caller can bind an IPrescricao to the screen and later read the same
		/// reference back.
		/// </summary>
		IPrescricao BPO { get; set; }
        void LimparControles();

		#region PROPRIEDADES BÁSICAS PRESCRIÇÃO

        /// <summary>
        /// Codigo identifies the whole record, and the four codes below add one more for each
        /// pairing of LONGE or PERTO with OD or OE.
        /// </summary>
        long Codigo { get; set; }

        long CodigoLongeOD { get; set; }
        long CodigoLongeOE { get; set; }
        long CodigoPertoOD { get; set; }
        long CodigoPertoOE { get; set; }

        /// <summary>
        /// Gives the same date as Data, with excluirMascara choosing whether the mask characters
        /// are kept.
        /// </summary>
        string GetData(bool excluirMascara);
        string Data { get; set; }

        /// <summary>
        /// These two flags are separate setters, and nothing in the interface stops both, or
        /// neither, from being true.
        /// </summary>
        bool HeLenteOftalmica { get; set; }
        bool HeLenteDeContato { get; set; }
        EFonteArmacao FonteArmacao { get; set; }
        ETipoLenteOculos TipoLenteOculos { get; set; }

		#endregion

		#region LONGE

		#region OLHO DIREITO

		string LongeODesf { get; set; }
		string LongeODcil { get; set; }
		string LongeODeixo { get; set; }

		string LongeODdnp { get; set; }
		string LongeODalt { get; set; }
		string LongeODcurva { get; set; }
		string LongeODdiametro { get; set; }

		#endregion

		#region OLHO ESQUERDO

		string LongeOEesf { get; set; }
		string LongeOEcil { get; set; }
		string LongeOEeixo { get; set; }

        string LongeOEdnp { get; set; }
        string LongeOEalt { get; set; }
        string LongeOEcurva { get; set; }
        string LongeOEdiametro { get; set; }

		#endregion

		#endregion

		#region PERTO

		#region OLHO DIREITO

		string PertoODesf { get; set; }
		string PertoODcil { get; set; }
		string PertoODeixo { get; set; }

		string PertoODdnp { get; set; }
		string PertoODalt { get; set; }
		string PertoODcurva { get; set; }
		string PertoODdiametro { get; set; }

		#endregion

		#region OLHO ESQUERDO

		string PertoOEesf { get; set; }
		string PertoOEcil { get; set; }
		string PertoOEeixo { get; set; }

		string PertoOEdnp { get; set; }
		string PertoOEalt { get; set; }
		string PertoOEcurva { get; set; }
		string PertoOEdiametro { get; set; }

		#endregion

		#region ADIÇÃO

		/// <summary>
		/// Adicao exists only under PERTO, with one value for OD and one for OE.
		/// </summary>
		string PertoODAdicao { get; set; }
		string PertoOEAdicao { get; set; }

		#endregion

		#endregion

		#region ACUIDADE

		/// <summary>
		/// The acuity block has its own long code, apart from the LONGE and PERTO codes above.
		/// </summary>
		long CodigoAcuidade { get; set; }

		string AcuidadeODOculos { get; set; }
		string AcuidadeOEOculos { get; set; }
		string AcuidadeODSemOculos { get; set; }
		string AcuidadeOESemOculos { get; set; }
		string AcuidadeODLenteContato { get; set; }
		string AcuidadeOELenteContato { get; set; }

		#endregion
	}
}

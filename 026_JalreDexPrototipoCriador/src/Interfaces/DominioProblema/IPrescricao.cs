/*
 * Describes a cloneable prescription for a patient from a prescriber, with lens and frame choices,
 * acuity, and separate far and near eye data.
 */
using System;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IPrescricao: ICloneable
    {
        #region Propriedades
        long Codigo { get;set; }
        ETipoPrescricao Tipo { get; set; }
        ETipoLenteOculos TipoLenteOculos { get; set; }
        EFonteArmacao FonteArmacao { get; set; }
        /// <summary>
        /// Longe and Perto each hold an IPosicaoOcular with a right and a left IDefinicaoOcular. A
        /// complete prescription therefore carries up to four eye definitions: far OD, far OE, near
        /// OD and near OE.
        /// </summary>
        IPosicaoOcular Longe { get; set; }
        IPosicaoOcular Perto { get; set; }
        DateTime? DataPrescricao { get; set; }
        /// <summary>
        /// Médico que emite a receita e assina
        /// </summary>
        IPrescritor Prescritor { get; set; }
        /// <summary>
        /// Prontuario na JalreDex
        /// </summary>
        IPaciente Paciente { get; set; }
        /// <summary>
        /// Grau Atual do Paciente
        /// </summary>
        IAcuidadeVisual AcuidadeVisual { get; set; }

        string NomePrescritor { get; }
        string NomePaciente { get; }
        string DescricaoTipoPrescricao { get; }
        string DescricaoFonteArmacao { get; }
        string DescricaoTipoLenteOculos { get; }
        #endregion
    }
}

using System;
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Codes start at 0 (own issue), with 1 for third parties. The constructor is public, so
    /// callers can build values outside these two.
    /// </summary>
    public class EIndicadorEmitenteFiscal : EnumeradorAbstrato<EIndicadorEmitenteFiscal>
    {
        /// <summary>
        /// Construtor de Escopos de DE Entidades
        /// </summary>
        /// <param name="ID">ID</param>
        /// <param name="Descricao">Descriçaõ do Item - String</param>
        public EIndicadorEmitenteFiscal(object ID, string Descricao) : base(ID, Descricao) { }

        public static EIndicadorEmitenteFiscal EmissaPropria
        {
            get { return new EIndicadorEmitenteFiscal(0, "Emissão própria"); }
        }

        public static EIndicadorEmitenteFiscal Terceiros
        {
            get { return new EIndicadorEmitenteFiscal(1, "Terceiros"); }
        }
    }
}

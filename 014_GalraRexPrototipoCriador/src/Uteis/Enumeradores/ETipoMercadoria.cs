using System;
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Codes are int 1 and 2. The constructor is public and takes only an int, so it cannot build
    /// codes of other types.
    /// </summary>
    public class ETipoMercadoria : EnumeradorAbstrato<ETipoMercadoria>
    {
        /// <summary>
        /// Construtor de Escopos de DE Entidades
        /// </summary>
        /// <param name="Codigo">ID - Int</param>
        /// <param name="Descricao">Descriçaõ do Item - String</param>
        public ETipoMercadoria(int Codigo, string Descricao) : base(Codigo, Descricao) { }

        public static ETipoMercadoria Bem
        {
            get { return new ETipoMercadoria(1, "Bem"); }
        }

        public static ETipoMercadoria Componente
        {
            get { return new ETipoMercadoria(2, "Componente"); }
        }
    }
}

namespace GalraRex.DominioProblema.Contabil {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Representa a classe principal do movimento contábil.
    /// </summary>
    public class MovimentoContabil {
        /// <summary>
        /// Propriedades do movimento contábil.
        /// </summary>
        public long Codigo { get; set; }
        public DateTime Data { get; set; }
        public string Historico { get; set; }
        /// <summary>
        /// Itens is not created here, so it stays null until it is assigned.
        /// </summary>
        public List<MovimentoContabilItem> Itens { get; set; }
    }
}

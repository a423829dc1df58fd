namespace GalraRex.DominioProblema.Contabil {
    using Cadastros;
    using System.Collections.Generic;

    /// <summary>
    /// Representa um item do Movimento Contábil.
    /// </summary>
    public class MovimentoContabilItem {
        /// <summary>
        /// Propriedades.
        /// </summary>
        public long Codigo { get; set; }
        public ContaContabil Conta { get; set; }
        public string Tipo { get; set; }
        public double Valor { get; set; }
        /// <summary>
        /// The constructor does not create this list, so it stays null until it is assigned, even
        /// though Conta is created.
        /// </summary>
        public List<MovimentoCentroCusto> MovimentosCentroCusto { get; set; }

        /// <summary>
        /// Construtor do objeto.
        /// </summary>
        public MovimentoContabilItem() {
            // Only Conta is created up front.
            Conta = new ContaContabil();
        }
    }
}

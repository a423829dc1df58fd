/*
 * Bundles a standard report object with a list of product kits for printing; the constructor
 * creates both so neither starts null.
 */
using JalteTia.DominioProblema.Relatorio;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Relatorios
{
   public class ImpressaoKitProdutos
    {
        public RelatorioPadrao RelatorioPadrao { get; set; }
        public List<IProdutoKit> ProdutoKit { get; set; }

        public ImpressaoKitProdutos()
        {
            RelatorioPadrao = new RelatorioPadrao();
            ProdutoKit = new List<IProdutoKit>();
        }
    }
}

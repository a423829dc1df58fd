/*
 * Links one product code to one barcode, both as text.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class CodigoBarrasProduto
    {
        public string CodigoProduto { get; set; }
        public string CodigoBarras { get; set; }
    }
}

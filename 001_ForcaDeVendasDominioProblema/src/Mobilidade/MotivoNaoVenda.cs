/*
 * A named reason for not selling, with only a description.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class MotivoNaoVenda : ObjetoPersistente
    {
        public String Descricao { get; set; }
    }
}

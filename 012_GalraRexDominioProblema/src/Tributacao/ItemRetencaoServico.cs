/*
 * Holds one retained tax line: tax type, retained and unretained amounts. Equals matches any
 * IItemRetencaoServico with the same code.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.DominioProblema.Tributacao
{
    [Serializable]
    public class ItemRetencaoServico : IItemRetencaoServico
    {
        public long Codigo { get; set; }

        public ETipoTributo TipoTributo { get; set; }

        public double ValorRetido { get; set; }

        public double ValorNaoRetido { get; set; }

        public override string ToString()
        {
            // Gives the tax type's Descricao, then both amounts in current culture format, joined
            // by " - ".
            return TipoTributo.Descricao + " - " + ValorRetido.ToString() + " - " + ValorNaoRetido.ToString();
        }

        public override bool Equals(object obj)
        {
            
            return obj is IItemRetencaoServico && (obj as IItemRetencaoServico).Codigo.Equals(Codigo);
        }
    }
}

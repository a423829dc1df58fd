/*
 * Passes values through unchanged: the value overload returns its argument, and the cursor
 * overload returns the column named by the text after the first dot in the metadata string, so
 * "t.nome" reads "nome".
 */
using JalteTia.Persistencia.Interfaces;
using JalteTia.Enumeradores;
using System;

namespace JalteTia.Persistencia.Mapeamento.EstrategiasObtencaoValor
{
    [Serializable]
    public class EstrategiaObtencaoValorSimples : EstrategiaObtencaoValorAbstrata
    {
        public override object ObtenhaValor(object valor)
        {
            return valor;
        }

        public override object ObtenhaValor(ICursor cursor, MetadadoAbstrato metadado, IDefinidorPropriedade propriedade)
        {
            string nomeDoAtributo = metadado.ObtenhaMetaDado(propriedade);
            return cursor.ObtenhaString(nomeDoAtributo.Split('.')[1]);
        }
    }
}

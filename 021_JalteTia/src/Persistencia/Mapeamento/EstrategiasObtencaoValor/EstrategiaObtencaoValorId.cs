/*
 * Turns a raw database value into an ID of the auxiliary type given to the constructor. The cursor
 * overload finds the column through the metadata and then calls the value overload, so both reject
 * null and DBNull in the same way.
 */
using JalteTia.DominioProblema.Valorados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Enumeradores;
using JalteTia.Excecoes;
using System;

namespace JalteTia.Persistencia.Mapeamento.EstrategiasObtencaoValor
{
    [Serializable]
    public class EstrategiaObtencaoValorId : EstrategiaObtencaoValorAbstrata
    {
        public EstrategiaObtencaoValorId(Type TipoAuxiliar) : base(TipoAuxiliar) { }

        public override object ObtenhaValor(object valor)
        {
            if (valor == null || valor.Equals(DBNull.Value))
                throw new AplicacaoException(string.Empty, "O valor do ID não pode ser NULO!");

            return new ID(Convert.ToInt64(valor), TipoAuxliar);
        }

        public override object ObtenhaValor(ICursor cursor, MetadadoAbstrato metadado, IDefinidorPropriedade propriedade)
        {
            string nomeDoAtributo = metadado.ObtenhaMetaDado(propriedade);
            // Example: the metadata text "cliente.codigo" reads column "codigo"; a name without a
            // dot makes the [1] index throw IndexOutOfRangeException.
            object valor = cursor.ObtenhaString(nomeDoAtributo.Split('.')[1]);
            return this.ObtenhaValor(valor);
        }
    }
}

/*
 * Cursor-based value strategy that returns the key read from the column named after the first dot
 * in the metadata text, rather than an object. The value-only overload always returns null.
 */
using JalteTia.DominioProblema.Valorados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Enumeradores;
using JalteTia.Utilitarios.Criadores;
using System;

namespace JalteTia.Persistencia.Mapeamento.EstrategiasObtencaoValor
{
    public class EstrategiaObtencaoValorObjeto : EstrategiaObtencaoValorAbstrata
    {
        public override object ObtenhaValor(object valor)
        {
            return null;
        }

        public override object ObtenhaValor(ICursor cursor, MetadadoAbstrato metadado, IDefinidorPropriedade propriedade)
        {
            object valor = CriadorAbstrato.Instancia.Instancie(metadado.ObtenhaTipoDoMetadado, false);
            string nomeDoAtributo = metadado.ObtenhaMetaDado(propriedade);
            // Same column rule as the other strategies: "t.cliente" reads column "cliente".
            object chaveDoObjeto = cursor.ObtenhaString(nomeDoAtributo.Split('.')[1]);

            return chaveDoObjeto;
        }
    }
}

/*
 * Maps the product-group concept onto the table grupo: the Codigo property maps to codigo and is
 * the DefinidorPropriedade, and Nome maps to nome, with both columns given true as the second
 * MapaDeColuna argument. The class is tied to IMetadadosGrupoProduto through InterfaceReferencia
 * and reports IGrupoProduto as the type it describes.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;

namespace GalraRex.FachadaPersistencia.Metadados.Logistica
{
    [InterfaceReferencia(typeof(IMetadadosGrupoProduto))]
    public class MetadadosGrupoProduto : MetadadoAbstrato, IMetadadosGrupoProduto
    {
        public MetadadosGrupoProduto() : base("grupo")
        {
            this.DefinidorPropriedade = EPropriedadeGrupoProduto.Codigo;
            base.AdicioneMapeamento(EPropriedadeGrupoProduto.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", true)));
            base.AdicioneMapeamento(EPropriedadeGrupoProduto.Nome, new MapaPropriedade(new MapaDeColuna("nome", true)));

        }
        public override Type ObtenhaTipoDoMetadado
        {
            get
            {
                return typeof(IGrupoProduto);
            }
        }
    }
}

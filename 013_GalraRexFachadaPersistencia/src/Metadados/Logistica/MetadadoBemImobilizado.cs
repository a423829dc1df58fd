/*
 * Maps the IBemImobilizado domain type onto tb_bem_imobilizado. The code and description columns
 * map directly. The product reference is stored in fk_produto and is resolved through a constraint
 * against the product metadata.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using System;
using JalteTia.Persistencia.Mapeamento.Interfaces;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using GalraRex.PrototipoCriador.Criadores.Metadados;

namespace GalraRex.FachadaPersistencia.Metadados.Logistica
{
    [InterfaceReferencia(typeof(IMetadadoBemImobilizado))]
    public class MetadadoBemImobilizado : MetadadoAbstrato, IMetadadoBemImobilizado, IMetadado
    {
        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(IBemImobilizado); }
        }

        public MetadadoBemImobilizado()
            : base("tb_bem_imobilizado")
        {
            this.DefinidorPropriedade = EPropriedadeBemImobilizado.Codigo;
            this.AdicioneMapeamento(EPropriedadeBemImobilizado.Codigo, new MapaPropriedade(new MapaDeColuna("pk_bem_imobilizado", false)));
            this.AdicioneMapeamento(EPropriedadeBemImobilizado.Nome, new MapaPropriedade(new MapaDeColuna("descricao_bem", false)));
            // The Constraint pairs this table's fk_produto with column codigo of table produto. It
            // uses the product metadata from CriadorMetadados and that metadata's Codigo property
            // as the target.
            this.AdicioneMapeamento(EPropriedadeBemImobilizado.Produto, new MapaPropriedade(new MapaDeColuna("fk_produto", false), new Constraint(new MapaDeColuna("codigo", "produto", false), CriadorMetadados.CrieMetadadoProduto(), EPropriedadeProduto.Codigo)));
        }
    }
}

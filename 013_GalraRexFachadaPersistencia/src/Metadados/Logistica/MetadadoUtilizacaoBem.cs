/*
 * Maps the IUtilizacaoBem domain type onto tb_utilizacao_bem and links it to two other entities
 * through constraints. Plain columns cover the code, the function description and the useful life.
 * The asset and cost-centre links each pair a local column with a column on the related table,
 * plus that table's metadata from CriadorMetadados.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using System;

namespace GalraRex.FachadaPersistencia.Metadados.Logistica
{
    [InterfaceReferencia(typeof(IMetadadosUtilizacaoBem))]
    public class MetadadoUtilizacaoBem : MetadadoAbstrato, IMetadadosUtilizacaoBem
    {
        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(IUtilizacaoBem); }
        }

        public MetadadoUtilizacaoBem()
            : base("tb_utilizacao_bem")
        {
            this.DefinidorPropriedade = EPropriedadeUtilizacaoBem.Codigo;
            // The pk_utilizacao_bem column backs both Codigo and, further down, the BemImobilizado
            // link.
            this.AdicioneMapeamento(EPropriedadeUtilizacaoBem.Codigo, new MapaPropriedade(new MapaDeColuna("pk_utilizacao_bem", false)));
            this.AdicioneMapeamento(EPropriedadeUtilizacaoBem.FuncaoBem, new MapaPropriedade(new MapaDeColuna("descricao", true)));
            this.AdicioneMapeamento(EPropriedadeUtilizacaoBem.VidaUtil, new MapaPropriedade(new MapaDeColuna("vida_util", false)));
            // The asset link matches pk_utilizacao_bem against the asset's fk_utilizacao_bem.
            this.AdicioneMapeamento(EPropriedadeUtilizacaoBem.BemImobilizado, new MapaPropriedade(new MapaDeColuna("pk_utilizacao_bem", false), new Constraint(new MapaDeColuna("fk_utilizacao_bem", "tb_bem_imobilizado", false), CriadorMetadados.CrieMetadadoBemImobilizado(), EPropriedadeBemImobilizado.Codigo)));
            // This link runs the other way from the asset link. The local fk_centro_custo column
            // points at codigo on cadastro_centro_custo, matching the table and key column that
            // MetadadoCentroCusto maps.
            this.AdicioneMapeamento(EPropriedadeUtilizacaoBem.CentroCusto, new MapaPropriedade(new MapaDeColuna("fk_centro_custo", false), new Constraint(new MapaDeColuna("codigo", "cadastro_centro_custo", false), CriadorMetadados.CrieMetadadoCentroCusto(), EPropriedadeCentroCusto.Codigo)));

        }
    }
}

/*
 * Maps the ICentroCusto domain type onto cadastro_centro_custo with two plain columns, codigo and
 * descricao, and no constraints.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Persistencia.Mapeamento.Interfaces;
using System;

namespace GalraRex.FachadaPersistencia.Metadados.Logistica
{
    [InterfaceReferencia(typeof(IMetadadoCentroCusto))]
    public class MetadadoCentroCusto : MetadadoAbstrato, IMetadadoCentroCusto, IMetadado
    {
        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(ICentroCusto); }
        }

        public MetadadoCentroCusto()
            : base("cadastro_centro_custo")
        {
            // The table name and the codigo column here are the same strings that
            // MetadadoUtilizacaoBem uses in its cost-centre Constraint. Renaming either side means
            // changing both.
            this.DefinidorPropriedade = EPropriedadeCentroCusto.Codigo;
            this.AdicioneMapeamento(EPropriedadeCentroCusto.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", false)));
            this.AdicioneMapeamento(EPropriedadeCentroCusto.Nome, new MapaPropriedade(new MapaDeColuna("descricao", false)));
        }
    }
}

/*
 * Maps the IRegiao domain type onto cadastro_regioes with two columns: codigo for Codigo and
 * descricao for Nome.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using JalteTia.Enumeradores;

namespace GalraRex.FachadaPersistencia.Metadados
{
    [InterfaceReferencia(typeof(IMetadadosRegiao))]
    public class MetadadoRegiao : MetadadoAbstrato, IMetadadosRegiao
    {
        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(IRegiao); }
        }

        public MetadadoRegiao()
            : base("cadastro_regioes")
        {
            // Both column maps here pass true as the second MapaDeColuna argument, including the
            // defining Codigo property. The Codigo mappings of the client, supplier, employee and
            // cost-centre metadata pass false.
            this.DefinidorPropriedade = EPropriedadeRegiao.Codigo;
            this.AdicioneMapeamento(EPropriedadeRegiao.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", true)));
            this.AdicioneMapeamento(EPropriedadeRegiao.Nome, new MapaPropriedade(new MapaDeColuna("descricao", true)));
        }
    }
}

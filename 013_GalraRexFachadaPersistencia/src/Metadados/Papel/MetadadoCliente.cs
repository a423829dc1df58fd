/*
 * Maps the ICliente domain type onto the cliente table, with Codigo stored in codigo and Nome
 * stored in razao_social.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;

namespace GalraRex.FachadaPersistencia.Metadados.Papel
{
    [InterfaceReferencia(typeof(IMetadadosCliente))]
    public class MetadadoCliente : MetadadoAbstrato, IMetadadosCliente
    {
        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(ICliente); }
        }

        public MetadadoCliente()
            : base("cliente")
        {
            this.DefinidorPropriedade = EPropriedadeCliente.Codigo;
            this.AdicioneMapeamento(EPropriedadeCliente.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", false)));
            // Nome is mapped to razao_social, the same column name that MetadadoFornecedor uses
            // for its RazaoSocial property.
            this.AdicioneMapeamento(EPropriedadeCliente.Nome, new MapaPropriedade(new MapaDeColuna("razao_social", true)));
        }
    }
}

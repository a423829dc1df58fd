/*
 * Holds the tax rates for one company, state and tax registration: ICMS, PIS and COFINS rates and
 * a billing name. FormaFaturamento looks these up by Estado and CadastroTributacao.Codigo, so both
 * fields need values before a lookup.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Tributacao
{
    [Serializable]
    public class PropriedadeTributacao : IPropriedadeTributacao
    {
        public long Codigo { get; set; }

        public IEmpresa Empresa { get; set; }

        public IEstado Estado { get; set; }

        public ICadastroTributacao CadastroTributacao { get; set; }

        public string NomeFaturamento { get; set; }
        

        public decimal AliquotaIcms { get; set; }

        public decimal AliquotaPis { get; set; }

        public decimal AliquotaCofins { get; set; }

        public PropriedadeTributacao()
        {
            
                // The constructor fills registration, company and state with the factory results
                // instead of leaving the default nulls.
                this.CadastroTributacao = CriadorConceitosTributacao.CrieCadastroTributacao();
                Empresa = CriadorConceitosEmpresa.CrieEmpresa();
                Estado = CriadorConceitosPessoa.CrieEstado();
           
        }


    }
}

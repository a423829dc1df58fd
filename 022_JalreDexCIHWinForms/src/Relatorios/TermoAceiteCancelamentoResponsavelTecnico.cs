/*
 * Builds the technical responsibility term as text lines. Aceite gives the accepting wording, and
 * any other type gives the leaving wording. It includes the manager's name, training level and
 * registration, the company's identification and the manager's link to it, a date, and a signature
 * line.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.CIH_WinForms.Relatorios
{
    /// <summary>
    /// Term by which the technical manager takes on (Aceite) or leaves (Baixa) the technical
    /// responsibility for a company.
    /// </summary>
    public class TermoAceiteCancelamentoResponsavelTecnico : VisualizadorRelatorio, ITermoAceiteCancelamentoResponsavelTecnico
    {
        public void EmitirTermo(IEmpresa empresa, IResponsavelTecnico responsavelTecnico, DateTime dataEmissao, ETipoTermoResponsavelTecnico tipoTermo)
        {
            bool aceite = tipoTermo.Equals(ETipoTermoResponsavelTecnico.Aceite);
            // The place line uses the city name, or the state when no city is set. dataEmissao is
            // used instead of today, appearing short as the start of the responsibility and long
            // as the signing date.
            List<string> linhas = new List<string>
            {
                "TERMO DE " + (aceite ? "ACEITE" : "BAIXA") + " DE RESPONSABILIDADE TÉCNICA",
                string.Empty,
                string.Format("Eu, {0}, {1}, registro {2}, {3} a responsabilidade técnica", responsavelTecnico.Nome,
                    responsavelTecnico.NivelFormacao, responsavelTecnico.RegOrgao, aceite ? "assumo" : "deixo"),
                string.Format("pela empresa {0}, CNPJ {1}, na condição de {2}, a partir de {3}.", empresa.Nome, empresa.CNPJFormatado,
                    responsavelTecnico.VinculoEmpresa, dataEmissao.ToShortDateString()),
                string.Empty,
                string.Format("{0}, {1}.", empresa.Cidade == null ? empresa.UF : empresa.Cidade.Nome, dataEmissao.ToLongDateString()),
                string.Empty,
                "______________________________________",
                responsavelTecnico.Nome
            };
            Apresente("Termo de " + tipoTermo.Descricao + " do Responsável Técnico", linhas);
        }
    }
}

/*
 * Builds the opening or closing term of the optical prescription book as text lines and shows it
 * in the viewer. The term type chooses the heading and the verb tense. The reference chooses
 * whether the book is described by its page count or by a date range, and the unused arguments are
 * ignored. The company and the technical manager fill the identification and signature lines.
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
    /// Opening or closing term of the optical prescription register, referred to by its number of
    /// pages or by the period of its records.
    /// </summary>
    public class TermoAberturaEncerramentoRegistroReceituarioOptico : VisualizadorRelatorio, ITermoAberturaEncerramentoRegistroReceituarioOptico
    {
        public void EmitirTermo(IEmpresa empresa, IResponsavelTecnico responsavelTecnico, ETipoTermoRegistroReceituarioOptico tipoTermo, EReferenciaTermoRegistroReceituarioOptico referenciaTermo, long numeroPaginas, DateTime dataInicial, DateTime dataFinal)
        {
            // Any type other than Abertura is worded as a closing term: "ENCERRAMENTO" and
            // "Continha".
            bool abertura = tipoTermo.Equals(ETipoTermoRegistroReceituarioOptico.Abertura);
            // With NumeroPaginas and 200 the text reads "200 páginas numeradas"; any other
            // reference uses the two dates in short format and ignores numeroPaginas.
            string conteudo = referenciaTermo.Equals(EReferenciaTermoRegistroReceituarioOptico.NumeroPaginas)
                ? string.Format("{0} páginas numeradas", numeroPaginas)
                : string.Format("os registros de {0} a {1}", dataInicial.ToShortDateString(), dataFinal.ToShortDateString());
            // The place line falls back to the company's state when it has no city, and the date
            // is today's, in the culture's long format.
            List<string> linhas = new List<string>
            {
                "TERMO DE " + (abertura ? "ABERTURA" : "ENCERRAMENTO"),
                string.Empty,
                string.Format("{0} este livro {1}, destinado ao registro de aviamento de receituário óptico", abertura ? "Contém" : "Continha", conteudo),
                string.Format("da empresa {0}, CNPJ {1}, estabelecida em {2}, {3} - {4}/{5}.", empresa.Nome, empresa.CNPJFormatado,
                    empresa.Endereco, empresa.NumeroEndereco, empresa.Bairro, empresa.UF),
                string.Empty,
                string.Format("{0}, {1}.", empresa.Cidade == null ? empresa.UF : empresa.Cidade.Nome, DateTime.Today.ToLongDateString()),
                string.Empty,
                "______________________________________",
                responsavelTecnico.Nome,
                "Responsável Técnico - Reg. " + responsavelTecnico.RegOrgao
            };
            // The window title uses the type's Descricao, not the upper-case heading text.
            Apresente("Termo de " + tipoTermo.Descricao + " do Registro de Receituário Óptico", linhas);
        }
    }
}

/*
 * Turns one column mapping, comparison type and search text into a SQL predicate string.
 * ValidaCriterioPesquisa picks the operator from the criterion's identifier. The two LIKE forms
 * insert alphanumeric text themselves, upper-cased and with single quotes doubled. Every other
 * case takes its literal from FormataCampoPesquisa, which parses the text by column type and
 * leaves the formatting to UtilitarioConstrucaoConsulta.
 */
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.Enumeradores.Persistencia;
using System;

namespace JalteTia.Persistencia.CriterioConsulta
{
    [Serializable()]
    public class CriterioConsulta
    {
        private MapaPropriedadeColuna _mapaPropriedade = new MapaPropriedadeColuna();

        public MapaPropriedadeColuna MapaPropriedade
        {
            get { return this._mapaPropriedade; }
            set { this._mapaPropriedade = value; }
        }

        public String  Entidade{ get; set; }

        public EnumeradorTipoCriterio CriterioPesquisa { get; set; }

        public string ValordaPesquisa{ get; set; }

        public bool PesquisaDesativados { get; set; }

        public String ValidaCriterioPesquisa()
        {
            System.Text.StringBuilder oSb = new System.Text.StringBuilder();

            // An identifier with no matching case reaches default, so the method returns an empty
            // string.
            switch (this.CriterioPesquisa.Identificador)
            {
                case (int)EnumeradorTipoCriterioIdentificador.Contem:
                    // Example: alphanumeric column NOME with text ab'c gives NOME LIKE '%AB''C%';
                    // a null search text would throw at ToUpper.
                    oSb.Append(this.MapaPropriedade.Coluna + " LIKE '%" + ((this.MapaPropriedade.TipoInformacao.Equals(EnumeradorTipoInformacao.Alfanumerico)) ? this.ValordaPesquisa.ToUpper().Replace("'", "''") : FormataCampoPesquisa()) + "%'");
                    break;
                case (int)EnumeradorTipoCriterioIdentificador.ComecaCom:
                    
                    // Same as Contem but with only the trailing wildcard, so it matches prefixes:
                    // ab gives COL LIKE 'AB%'.
                    oSb.Append(this.MapaPropriedade.Coluna + " LIKE '" + ((this.MapaPropriedade.TipoInformacao.Equals(EnumeradorTipoInformacao.Alfanumerico)) ? this.ValordaPesquisa.ToUpper().Replace("'", "''") : FormataCampoPesquisa()) + "%'");
                    break;
                case (int)EnumeradorTipoCriterioIdentificador.Maior:
                    // Comparison operators never upper-case the text; the literal's form comes
                    // entirely from UtilitarioConstrucaoConsulta.
                    oSb.Append(this.MapaPropriedade.Coluna + " > " + FormataCampoPesquisa());
                    break;
                case (int)EnumeradorTipoCriterioIdentificador.Menor:
                    oSb.Append(this.MapaPropriedade.Coluna + " < " + FormataCampoPesquisa());
                    break;
                case (int)EnumeradorTipoCriterioIdentificador.MaiorIgual:
                    oSb.Append(this.MapaPropriedade.Coluna + " >= " + FormataCampoPesquisa());
                    break;
                case (int)EnumeradorTipoCriterioIdentificador.MenorIgual:
                    oSb.Append(this.MapaPropriedade.Coluna + " <= " + FormataCampoPesquisa());
                    break;
                case (int)EnumeradorTipoCriterioIdentificador.Igual:
                    oSb.Append(this.MapaPropriedade.Coluna + " = " + FormataCampoPesquisa());
                    break;
                case (int)EnumeradorTipoCriterioIdentificador.Diferente:
                    oSb.Append(this.MapaPropriedade.Coluna + " <> " + FormataCampoPesquisa());
                    break;
                default:
                    break;
            }

            return oSb.ToString();
        }

        private string FormataCampoPesquisa()
        {

            switch (this.MapaPropriedade.TipoInformacao.Identificador)
            {
                case (int)EnumeradorTipoInformacaoIdentificador.Data:

                    // DateTime.Parse uses the current culture and throws FormatException on text
                    // it cannot read.
                    return UtilitarioConstrucaoConsulta.FormatarComoData(System.DateTime.Parse(this.ValordaPesquisa));
                case (int)EnumeradorTipoInformacaoIdentificador.Long:
                    // Convert.ToInt64 throws FormatException on non-numeric text and
                    // OverflowException outside the Int64 range.
                    return UtilitarioConstrucaoConsulta.Formatar(System.Convert.ToInt64(this.ValordaPesquisa));
                default:
                    // Any other type, alphanumeric included, passes the raw text to the string
                    // overload.
                    return UtilitarioConstrucaoConsulta.Formatar(this.ValordaPesquisa);
            }
        }

       
        

    }
}

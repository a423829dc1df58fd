/*
 * Maps a field's format code to one of the DelegateFormatadoresSPED formatting methods and
 * supplies the field separator. A caller gets both the per-field formatter and the separator from
 * one strategy object.
 */
namespace SPED.SPED.Formatacao
{
    using BRIREVAN.Ajudantes.Estrategias;
    using static BRIREVAN.Formatacao.DelagateFromatacao;
    using global::SPED.DominioProblema.Formatacao;
    using global::SPED.PrototipoCriador.Interfaces.Formatadores;
    using JalteTia.Anotadores.Criacao;

    [InterfaceReferencia(typeof(IEstrategiaDefinicaoFormatadorSPED))]
    public class EstrategiaDefinicaoFormatadorSPED : EstrategiaDeDefinicaoFormatador, IEstrategiaDefinicaoFormatadorSPED
    {
        public override DelegateFormatador ObtenhaFormatador(string formato)
        {
            string str2 = formato;

            // The comparisons are ordinal and case-sensitive, so "pf" or " PF" do not match "PF".
            // A null or unmatched code drops to the FormataTexto default at the end.
            if (str2 != null)
            {
                if (str2 == "TF")
                {
                    return DelegateFormatadoresSPED.FormataTexto;
                }
                if (str2 == "DT")
                {
                    return DelegateFormatadoresSPED.FormataData;
                }
                if (str2 == "HR")
                {
                    return DelegateFormatadoresSPED.FormataHora;
                }
                if (str2 == "NR")
                {
                    return DelegateFormatadoresSPED.FormataNumero;
                }
                if (str2 == "ND")
                {
                    return DelegateFormatadoresSPED.FormataNumeroDocumento;
                }
                // "PR" shares the text formatter with "TF", so both are trimmed and cut to the
                // field's Tamanho.
                if (str2 == "PR")
                {
                    return DelegateFormatadoresSPED.FormataTexto;
                }
                if (str2 == "PF")
                {
                    return DelegateFormatadoresSPED.FormataPontoFlutuante;
                }
            }
            return DelegateFormatadoresSPED.FormataTexto;
        }

        public override DelegateSeparador ObtenhaSeparador()
        {
            // The returned delegate always yields "|".
            return DelegateFormatadoresSPED.Separador;
        }
    }
}

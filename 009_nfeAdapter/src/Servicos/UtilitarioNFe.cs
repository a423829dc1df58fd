/*
 * Static helpers that turn fiscal values into text for NF-e fields: numbers with a dot decimal,
 * enum codes, blanks for absent values, and text without punctuation or accents. ChaveAcessoNFe
 * builds an access key and appends a DigitoModulo11 check digit, cleaning the date and CNPJ
 * through LimpaTexto. ValidaConsistenciaNFe adjusts item values in place, cent by cent, to match
 * the totals.
 */
using System;
using System.Linq;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;

namespace nfe.Adapter.Servicos
{
    public class UtilitarioNFe
    {
        /// <summary>
        /// Uses the current culture's N format, drops dots and turns commas into dots, so it
        /// expects '.' grouping and ',' decimals: 1234.5 with 2 places gives "1.234,50", then
        /// "1234,50", then "1234.50".
        /// </summary>
        public static string TrocaVirgulaPorPonto(double valor, int qtdeCasasDecimais)
        {
            var retorno = valor.ToString("N" + qtdeCasasDecimais);
            retorno = retorno.Replace(".", "");
            retorno = retorno.Replace(",", ".");
            return retorno;
        }

        public static string TrocaVirgulaPorPonto2Casas(double valor)
        {
            return TrocaVirgulaPorPonto(valor, 2);
        }

        public static string TrocaVirgulaPorPonto4Casas(double valor)
        {
            return TrocaVirgulaPorPonto(valor, 4);
        }

        public static string TrocaVirgulaPorPonto10Casas(double valor)
        {
            return TrocaVirgulaPorPonto(valor, 10);
        }

        /// <summary>
        /// Unboxes to int, so the boxed value needs an int underlying type; a member with value 1
        /// gives "1".
        /// </summary>
        public static string ObtenhaValorDeEnumerador(object enumerador)
        {
            return ((int) enumerador).ToString();
        }

        public static string ObtenhaValorEmString(object valor)
        {
            if (valor == null)
                return "";

            if (string.IsNullOrEmpty(valor.ToString()))
                return "";

            // This literal matches a default DateTime only when the current culture prints dates
            // as dd/MM/yyyy HH:mm:ss.
            if (valor.ToString() == "01/01/0001 00:00:00")
                return "";

            return valor.ToString();
        }

        /// <summary>
        /// CPF wins when both are filled; when neither is, the result is empty.
        /// </summary>
        public static string ObtenhaValorDeCpFouCnpj(string valorCpf, string valorCnpj)
        {
            if (!string.IsNullOrEmpty(valorCpf))
                return valorCpf;

            if (!string.IsNullOrEmpty(valorCnpj))
                return valorCnpj;

            return "";
        }

        /// <summary>
        /// Only the exact texts "0" and "0.00" count as empty; "0.0000" comes back unchanged.
        /// </summary>
        public static string ObtenhaValorDeCampoNaoObrigatorio(string valor)
        {
            if (valor == "0.00" || valor == "0")
                return "";

            return valor;
        }

        public static string ObtenhaDataMesAno(DateTime data)
        {
            return data.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Strips the listed punctuation, so "12.345.678/0001-90" becomes "12345678000190", escapes
        /// '&amp;', trims, then removes accents.
        /// </summary>
        public static string LimpaTexto(string strTexto)
        {
            var retorno = strTexto;
                if (retorno != null || retorno != string.Empty)
                {
                    retorno = retorno.Replace(".", string.Empty);
                    retorno = retorno.Replace("-", string.Empty);
                    retorno = retorno.Replace("/", string.Empty);
                    retorno = retorno.Replace("(", string.Empty);
                    retorno = retorno.Replace(")", string.Empty);
                    retorno = retorno.Replace("*", string.Empty);
                    retorno = retorno.Replace("@", string.Empty);
                    retorno = retorno.Replace("#", string.Empty);
                    retorno = retorno.Replace("$", string.Empty);
                    // This must run only once, or "&amp;" would become "&amp;amp;".
                    retorno = retorno.Replace("&", "&amp;");
                    retorno = retorno.Replace("$", string.Empty);
                    retorno = retorno.Replace("~", string.Empty);
                    retorno = retorno.Replace("^", string.Empty);
                    retorno = retorno.Replace("`", string.Empty);
                    retorno = retorno.Replace("´", string.Empty);
                }

                return retiraAcentos(retorno.Trim());
        }

        /// <summary>
        /// Weights 2 to 9 repeat from the rightmost digit, and the table holds 43, hence the length
        /// limit; a non-digit makes Convert.ToInt32 throw.
        /// </summary>
        private static int DigitoModulo11(string chave)
        {
            int[] seqDigitoVerifChave = { 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4 };
            if (chave.Length > 43) throw new Exception("Número não suportado pela função!");
            var total = 0;
            var i = 0;

            for (var x = chave.Length - 1; x >= 0; x--)
            {
                total += Convert.ToInt32(chave[x].ToString()) * seqDigitoVerifChave[i];
                i++;
            }

            // For "12": 2×2 + 1×3 = 7, and 70 % 11 = 4; a result of 10 becomes 0.
            var quociente = ((total * 10) % 11);
            var retorno = quociente;

            if (retorno >= 10) retorno = 0;

            return retorno;
        }

        /// <summary>
        /// Joins cUF, four characters from index 2 of the cleaned date text (so this depends on the
        /// culture's date format), the cleaned CNPJ, then mod, serie, nNF and tpEmis zero-padded to
        /// 2, 3, 9 and 1 digits, and cNF through an eight-zero pattern.
        /// </summary>
        public static string ChaveAcessoNFe(INFe nfe)
        {
            var retorno = nfe.ide.cUF.ToString() + LimpaTexto(nfe.ide.dhEmi.ToString()).Substring(2, 4) +
                          LimpaTexto(nfe.emit.CNPJ) + string.Format("{0:D2}", nfe.ide.mod) +
                          string.Format("{0:D3}", nfe.ide.serie) + string.Format("{0:D9}", nfe.ide.nNF) +
                          string.Format("{0:D1}", nfe.ide.tpEmis) +
                          string.Format("{0:D8}", nfe.ide.cNF.ToString("########00000000"));
            retorno = retorno + DigitoModulo11(retorno);

            return retorno;
        }

        /// <summary>
        /// Both strings pair up by index and must keep equal length; letters that are not listed
        /// are kept.
        /// </summary>
        private static string retiraAcentos(string texto)
        {
            var strCaractesEspeciais = "ÄÅÁÂÀÃäáâàãÉÊËÈéêëèÍÎÏÌíîïìÖÓÔÒÕöóôòõÜÚÛüúûùÇç";
            var strSubstituto = "AAAAAAaaaaaEEEEeeeeIIIIiiiiOOOOOoooooUUUuuuuCc";
            for (var i = 0; i < strCaractesEspeciais.Length; i++)
            {
                texto = texto.Replace(strCaractesEspeciais[i].ToString(), strSubstituto[i].ToString());
            }

            return texto;
        }

        /// <summary>
        /// Mutates and returns the same instance. With two items and a discount gap of 0.05, passes
        /// take 2, 2 and 1 cents, so the first item loses 0.03 and the second 0.02.
        /// </summary>
        public static INFe ValidaConsistenciaNFe(INFe nfe)
        {
            var totalDescontosItens = Math.Round(nfe.det.Sum(v => v.Prod_Interop.vDesc), 2);
            var totalDescontoICMS = nfe.Total_Interop.ICMSTot.vDesc;
            var diferencaTotal = Math.Round((totalDescontosItens - totalDescontoICMS), 2);

            
            // A gap of exactly 0.01 is left alone.
            if (Math.Abs(diferencaTotal) > 0.01)
            { 
                // Rounding the gap after every step lets it reach exactly zero despite double
                // arithmetic.
                while(diferencaTotal != 0)
                {
                   foreach (var det in nfe.det)
                   {
                     if (diferencaTotal > 0)
                     {
                         det.Prod_Interop.vDesc = det.Prod_Interop.vDesc - 0.01;
                         diferencaTotal = Math.Round((diferencaTotal - 0.01), 2);
                     }
                    else if(diferencaTotal < 0)
                     {
                         det.Prod_Interop.vDesc = det.Prod_Interop.vDesc + 0.01;
                         diferencaTotal = Math.Round((diferencaTotal + 0.01), 2);
                     }
                   
                     if(diferencaTotal == 0)
                     {
                         break;
                     }
                   }
                }
            }

            // Validacao total vProd X produtos * qntd
            var totalProdutoItens = Math.Round(nfe.det.Sum(v => v.Prod_Interop.vProd), 2);

            //tag vProd
            var totalProdutos = nfe.Total_Interop.ICMSTot.vProd + nfe.Total_Interop.ISSQNtot.vServ; 

            // The target total adds ISSQN services to goods.
            var diferencaTotalProd = Math.Round((totalProdutoItens - totalProdutos), 2);

            // Only an excess in the items is corrected; a shortfall stays as it is.
            if (diferencaTotalProd > 0.01)
            {
                while (diferencaTotalProd != 0)
                {
                    foreach (var det in nfe.det)
                    {
                        if (diferencaTotalProd > 0)
                        {
                            det.Prod_Interop.vProd = det.Prod_Interop.vProd - 0.01;
                            diferencaTotalProd = Math.Round((diferencaTotalProd - 0.01), 2);
                        }

                        if (diferencaTotalProd == 0)
                        {
                            break;
                        }
                    }
                }
            }

            return nfe;
        }
    }
}

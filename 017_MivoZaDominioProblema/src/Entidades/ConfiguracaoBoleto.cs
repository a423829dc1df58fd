/*
 * Holds the settings for issuing bank slips for one beneficiary: the nosso número range and next
 * value, the remittance file sequence, wallet, layouts, directories, print and protest options,
 * messages, and environment and certificate settings. The constructor creates an empty beneficiary
 * and SMTP configuration and leaves Mensagens null. Validar returns false at the first required
 * field that is zero or empty and true when all pass. ToString joins the code and the description
 * with a hyphen.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Email;
using MivoZa.DominioProblema.Enumeradores;

namespace MivoZa.DominioProblema.Entidades
{
    public class ConfiguracaoBoleto
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public Beneficiario Beneficiario { get; set; }
		public ConfiguracaoSMTP ConfiguracaoSMTP { get; set; }
		  /// <summary>
		  /// These are the next, first and last nosso número values; Validar only checks that each
		  /// is nonzero, not that ProximoNossoNumero lies between the other two.
		  /// </summary>
		  public long ProximoNossoNumero { get; set; }
        public long InicioNossoNumero { get; set; }
        public long FimNossoNumero { get; set; }
        public long SequenciaArquivoRemessa { get; set; }
        public int Carteira { get; set; }
        public string VariacaoCarteira { get; set; }
        public string Especie { get; set; }
        public string Aceite { get; set; }
        public string LeiauteRemessa { get; set; }
        public string LeiauteRetorno { get; set; }
        public string DiretorioArquivoRemessa { get; set; }
        public string DiretorioArquivoRetorno { get; set; }
        public string DiretorioArquivoBoleto { get; set; }
        public string LocalPagamento { get; set; }
        /// <summary>
        /// Each Venda and Comum pair keeps separate options for the two kinds of slip; nothing in
        /// this class chooses between them.
        /// </summary>
        public bool ComprovanteEntregaVenda { get; set; }
        public bool ComprovanteEntregaComum { get; set; }
        public bool ReciboPagadorVenda { get; set; }
        public bool ReciboPagadorComum { get; set; }
        public bool FormatoCarneVenda { get; set; }
        public bool FormatoCarneComum { get; set; }
        public bool ProtestarDiasUteisVenda { get; set; }
        public bool ProtestarDiasUteisComum { get; set; }
        public List<string> Mensagens { get; set; }
        public int CodigoProtesto { get; set; }
        public int DiasDevolucao { get; set; }
        public int DiasNegativar { get; set; }
		public int Ambiente { get; set; }
		public string Certificado { get; set; }
		public int StatusRegistroOnline { get; set; }
		public string ClienteId { get; set; }
		public string SecretPass { get; set; }
		public int ModalidadeCobranca { get; set; }
		public string VersaoLayoutArquivoRemessa { get; set; }
		public bool Inativar { get; set; }

		public ConfiguracaoBoleto()
		{
			Beneficiario = new Beneficiario();
            ConfiguracaoSMTP = new ConfiguracaoSMTP();
		}

        /// <summary>
        /// Strings are compared with the empty string only, so a null string field passes its
        /// check. Beneficiario is tested for null before its Codigo is read, and only that code is
        /// checked, not the beneficiary's own Validar. VariacaoCarteira, LocalPagamento and the
        /// certificate fields are not checked.
        /// </summary>
        public bool Validar()
        {
            if (Descricao == "")
                return false;
            else if (Beneficiario == null)
                return false;
            else if (Beneficiario.Codigo == 0)
                return false;
            else if (ProximoNossoNumero == 0)
                return false;
            else if (InicioNossoNumero == 0)
                return false;
            else if (FimNossoNumero == 0)
                return false;
            else if (SequenciaArquivoRemessa == 0)
                return false;
            else if (Carteira == 0)
                return false;
            else if (Especie == "")
                return false;
            else if (Aceite == "")
                return false;
            else if (LeiauteRemessa == "")
                return false;
            else if (LeiauteRetorno == "")
                return false;
            else if (DiretorioArquivoRemessa == "")
                return false;
            else if (DiretorioArquivoRetorno == "")
                return false;
            else if (DiretorioArquivoBoleto == "")
                return false;

            return true;
        }

        /// <summary>
        /// For example, Codigo 7 with Descricao "Main" gives "7-Main".
        /// </summary>
        public override string ToString()
        {
            return Codigo.ToString() + "-" + Descricao;
        }
    }
}

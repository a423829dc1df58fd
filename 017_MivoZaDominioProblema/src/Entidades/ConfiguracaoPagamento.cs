/*
 * Holds the settings for payment remittance files for one beneficiary: the file sequence, the
 * layouts and the directories. The constructor creates an empty beneficiary. Validar returns false
 * at the first description, beneficiary, sequence, layout or directory that is missing, zero or
 * empty, and true otherwise. ToString joins code and description with a hyphen, as in
 * "3-Payments".
 */
namespace MivoZa.DominioProblema.Entidades
{
    public class ConfiguracaoPagamento
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public Beneficiario Beneficiario { get; set; }
        public long SequenciaArquivoRemessa { get; set; }
        public string LeiauteRemessa { get; set; }
        public string LeiauteRetorno { get; set; }
        public string DiretorioArquivoRemessa { get; set; }
        public string DiretorioArquivoRetorno { get; set; }
        public bool Inativar { get; set; }

        public ConfiguracaoPagamento()
        {
            Beneficiario = new Beneficiario();
        }

        /// <summary>
        /// A null string still passes, since each string is compared only with the empty string.
        /// </summary>
        public bool Validar()
        {
            if (Descricao == "")
                return false;
            else if (Beneficiario == null)
                return false;
            else if (Beneficiario.Codigo == 0)
                return false;
            else if (SequenciaArquivoRemessa == 0)
                return false;
            else if (LeiauteRemessa == "")
                return false;
            else if (LeiauteRetorno == "")
                return false;
            else if (DiretorioArquivoRemessa == "")
                return false;
            else if (DiretorioArquivoRetorno == "")
                return false;

            return true;
        }

        public override string ToString()
        {
            return Codigo.ToString() + "-" + Descricao;
        }
    }
}

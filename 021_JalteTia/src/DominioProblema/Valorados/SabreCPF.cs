/*
 * Holds a CPF string and can check its two check digits. Validation on set or construction runs
 * only when ValidarCpf is true and the value is not empty. EhUmCPFValido strips punctuation,
 * left-pads the number to 11 digits and, on success, stores that padded form back into the field.
 * A wrong check digit returns false, while content that can't be parsed surfaces as
 * ValoradoException.
 */
using System;

using JalteTia.Excecoes;

namespace JalteTia.DominioProblema.Valorados
{
    /// <summary>
    /// Esta classe encapsula e controla o CPF de uma PessoaFisica.
    /// Funciona nos conceitos de VO (Value Object)
    /// Sua implementação atende aos requisitos de programação orientada a dados.
    /// Seu valor sempre depende da string primária usada para parametrizar seu 
    /// valor na inicialização
    /// Atenção para que parâmetro de inicialização nunca seja nulo.
    /// Obs: Em caso de Strings em branco o parâmetro de criação deve ser 
    /// string.Empty 
    /// </summary>
    [System.Serializable]
    public class SabreCPF
    {
        private string cpf;
        private bool _validarCpf = false;
        /// <summary>
        /// One exception object per instance, thrown again each time this instance rejects a value.
        /// </summary>
        ApplicationException CpfInvalido = new ApplicationException("CPF Inválido");

        public string CPF
        {
            get { return cpf; }
            set
            {
                cpf = value;
                // An empty string skips validation; a null value makes this Equals call throw.
                if (cpf.Equals(String.Empty)) return;
                if (ValidarCpf && !EhUmCPFValido()) throw CpfInvalido;
            }
        }

        public bool ValidarCpf
        {
            get { return _validarCpf; }
            set { _validarCpf = value; }
        }

        public SabreCPF() { }

        public SabreCPF(string CPF)
        {
            cpf = CPF;
            if (ValidarCpf && !EhUmCPFValido()) throw CpfInvalido;
        }

        public SabreCPF(Double CPF)
        {
            // Converting a double drops leading zeros; the zero padding in EhUmCPFValido restores
            // them.
            cpf = CPF.ToString();
            if (ValidarCpf && !EhUmCPFValido()) throw CpfInvalido;
        }

        /// <summary>
        /// Removes '.', '-' and ',' only, then requires the rest to parse as a 64-bit integer or
        /// throws CpfInvalido.
        /// </summary>
        protected void EditeCPF()
        {
            if (string.IsNullOrEmpty(cpf)) return;
            cpf = cpf.Replace(".", string.Empty);
            cpf = cpf.Replace("-", string.Empty);
            cpf = cpf.Replace(",", string.Empty);
            try
            {
                Int64.Parse(cpf);
            }
            catch
            {
                throw CpfInvalido;
            }
        }

        public override string ToString()
        {
            return cpf;
        }

        public double ToDouble()
        {
            return Double.Parse(cpf);
        }

        public string ToStringMask()
        {
            // Inserts from the highest index down: "12345678909" becomes "123.456.789-09".
            return cpf.Insert(9, "-").Insert(6, ".").Insert(3, ".");
        }

        #region Métodos

        public bool EhUmCPFValido()
        {
            if (string.IsNullOrEmpty(cpf)) return false;
            try
            {
                EditeCPF();
                // Only an upper bound is checked here. Shorter values are left-padded with zeros
                // on the next step, so "123" becomes "00000000123".
                if (CPF.Length > 11)
                    return false;
                string digitos, digitosCalculados;
                int res, soma, DV1, DV2, somaDigitos;
                string tempCpf = Double.Parse(cpf).ToString("00000000000");
                string iniCNPJ = tempCpf.Substring(0, 1);
                // Eleven copies of the first digit, so repeated sequences such as 11111111111 are
                // rejected even though the arithmetic alone would accept them.
                string fimCNPJ = new String(Char.Parse(iniCNPJ), 11);
                if (tempCpf == fimCNPJ)
                    return false;
                digitos = tempCpf.Substring(0, 9);
                soma = 0;
                somaDigitos = 0;
                // Weights run from 10 down to 2 over the nine base digits, and somaDigitos keeps
                // the plain digit sum for the second digit.
                for (int i = 1; i < 10; i++)
                {
                    res = Int32.Parse(digitos.Substring(i - 1, 1));
                    soma = soma + res * (11 - i);
                    somaDigitos = somaDigitos + res;
                }
                // 11*(1+soma/11)-soma equals 11 minus soma mod 11, which lies in 1..11, and 10 or
                // 11 become 0. For 123456789 the sum is 210, the result is 10, so the first digit
                // is 0.
                DV1 = 11 * (1 + soma / 11) - soma;
                if (DV1 > 9)
                    DV1 = 0;
                // Adding each digit once more lifts the weights to 11..3, and 2*DV1 weights the
                // first check digit by 2. For 123456789 this gives 255, so the second digit is 9
                // and the pair is "09".
                soma = soma + somaDigitos + 2 * DV1;
                // DV2 keeps the first digit while DV1 is reused for the second, which is why DV2
                // comes first when the two are joined.
                DV2 = DV1;
                DV1 = 11 * (1 + soma / 11) - soma;
                if (DV1 > 9)
                    DV1 = 0;
                digitosCalculados = DV2.ToString() + DV1.ToString();
                if (digitosCalculados == tempCpf.Substring(9, 2))
                {
                    // On success the field is replaced by the padded 11-digit form without
                    // punctuation.
                    cpf = digitos + digitosCalculados;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                // Any failure, including CpfInvalido from EditeCPF, is replaced by a
                // ValoradoException carrying the current text.
                throw new ValoradoException(cpf);
            }
        }
        #endregion
    }
}

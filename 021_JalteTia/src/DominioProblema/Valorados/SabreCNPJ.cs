/*
 * Holds a CNPJ string and can check its two check digits. Validation on set or construction runs
 * only when ValidarCNPJ is true and the value is not empty. EhUmCNPJValido also trims the stored
 * string and strips its punctuation, so calling it changes what ToString and ToStringMask return
 * afterwards. A wrong check digit returns false, while content that can't be parsed surfaces as
 * ValoradoException.
 */
using System;

using JalteTia.Excecoes;

namespace JalteTia.DominioProblema.Valorados
{
    /// <summary>
    /// Esta classe encapsula e controla o CNPJ de uma PessoaJuridica.
    /// Funciona nos conceitos de VO (Value Object)
    /// Sua implementação atende aos requisitos de programação orientada a dados.
    /// Seu valor sempre depende da string primária usada para parametrizar seu 
    /// valor na inicialização
    /// Atenção para que parâmetro de inicialização nunca seja nulo.
    /// Obs: Em caso de Strings em branco o parâmetro de criação deve ser 
    /// string.Empty 
    /// </summary>
    [System.Serializable]
    public class SabreCNPJ
    {
        private string _cnpj;
        private bool _validarCNPJ=false;
        private string msgErro = "CNPJ Inválido";

        public string CNPJ
        {
            get { return _cnpj; }
            set { _cnpj = value; 
                // An empty string skips validation entirely; a null value makes this Equals call
                // throw.
                if (_cnpj.Equals(String.Empty)) return;
                if (ValidarCNPJ && !EhUmCNPJValido()) throw new ApplicationException(msgErro);}
        }

        public bool ValidarCNPJ
        {
            get { return _validarCNPJ; }
            set { _validarCNPJ = value; }
        }

        public SabreCNPJ() { }

        public SabreCNPJ(string cnpj)
        {
            this._cnpj = cnpj;
            if (ValidarCNPJ && !EhUmCNPJValido()) throw new ApplicationException(msgErro);
        }

        /// <summary>
        /// Converting a double drops leading zeros, so a CNPJ starting with 0 yields fewer than 14
        /// characters and fails the length check.
        /// </summary>
        public SabreCNPJ(Double cnpj)
        {
            this._cnpj = cnpj.ToString();
            if (ValidarCNPJ && !EhUmCNPJValido()) throw new ApplicationException(msgErro);
        }

        /// <summary>
        /// Removes '.', '-', ',' and '/' and then requires what remains to parse as a long,
        /// otherwise it throws ApplicationException. Null or empty is left unchanged.
        /// </summary>
        protected void EditeCNPJ()
        {
            if (string.IsNullOrEmpty(_cnpj)) return;
            _cnpj = _cnpj.Replace(".", string.Empty);
            _cnpj = _cnpj.Replace("-", string.Empty);
            _cnpj = _cnpj.Replace(",", string.Empty);
            _cnpj = _cnpj.Replace("/", string.Empty);
            try
            {
                long.Parse(_cnpj);
            }
            catch
            {
                throw new ApplicationException(msgErro);
            }
        }

        public override string ToString()
        {
            return _cnpj; 
        }

        public double ToDouble()
        {
            // Parses the stored string as it stands, so a masked or non-numeric value makes
            // Double.Parse throw.
            return Double.Parse(_cnpj);
        }

        public string ToStringMask()
        {
            // Inserts from the highest index down so that earlier positions don't shift:
            // "12345678000195" becomes "12.345.678/0001-95". Fewer than 12 characters make Insert
            // throw.
            return _cnpj.Insert(12, "-").Insert(8, "/").Insert(5, ".").Insert(2, ".");
        }
        
        public bool EhUmCNPJValido()
        {
            if (String.IsNullOrEmpty(this._cnpj))
                return false;
            try
            {
                // Weights for the first check digit over the 12 base digits. The second set adds a
                // leading 6, so it covers those 12 digits plus the first check digit.
                int[] multiplicador1 = new int[12] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
                int[] multiplicador2 = new int[13] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
                int soma;
                int resto;
            
                string digito;
                string tempCnpj;
                // Trimming and EditeCNPJ rewrite the field itself, which the CNPJ getter below
                // then reads.
                _cnpj = _cnpj.Trim();
                EditeCNPJ();
                if (CNPJ.Length != 14)
                    return false;
                tempCnpj = CNPJ.Substring(0, 12);
                soma = 0;
                for (int i = 0; i < 12; i++)
                    soma += int.Parse(tempCnpj[i].ToString()) * multiplicador1[i];
                // A remainder below 2 gives digit 0, otherwise the digit is 11 minus the
                // remainder: a sum of 102 leaves 3 and gives digit 8.
                resto = soma % 11;
                if (resto < 2)
                    resto = 0;
                else
                    resto = 11 - resto;
                    // Only the assignment above belongs to the else; this line and the ones after
                    // it run for both branches.
                    digito = resto.ToString();
                    tempCnpj = tempCnpj + digito;
                    soma = 0;
                    for (int i = 0; i < 13; i++)
                        soma += int.Parse(tempCnpj[i].ToString()) * multiplicador2[i];
                    resto = (soma % 11);
                    if (resto < 2)
                        resto = 0;
                    else
                        resto = 11 - resto;
                     digito = digito + resto;

                     // Compares the last two characters with the two computed digits.
                     return this.CNPJ.EndsWith(digito);
            }
            catch (Exception)
            {
                // Any failure, including the ApplicationException from EditeCNPJ, is replaced by a
                // ValoradoException that carries the current, partly normalized text.
                throw new ValoradoException(_cnpj);
            }
        }
    }
}

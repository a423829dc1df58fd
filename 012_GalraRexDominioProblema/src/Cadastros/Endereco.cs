namespace GalraRex.DominioProblema.Cadastros
{
    /// <summary>
    /// Address record.
    /// </summary>
    public class Endereco
    {
        public long Codigo { get; set; }
        public string Cep { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public Cidade Cidade { get; set; }
        public string Complemento { get; set; }

        /// <summary>
        /// Cidade is created so VerificarEndereco can read Cidade.Codigo without a null check.
        /// </summary>
        public Endereco() 
        {
            this.Cidade = new Cidade();
        }

        /// <summary>
        /// True when any field is filled; a null or empty field counts as not filled. Only a
        /// Cidade.Codigo above 0 counts for the city.
        /// </summary>
        public bool VerificarEndereco()
        {
            if (!string.IsNullOrEmpty(Cep))         return true;
            if (!string.IsNullOrEmpty(Logradouro))  return true;
            if (!string.IsNullOrEmpty(Bairro))      return true;
            if (this.Cidade.Codigo > 0)             return true;
            if (!string.IsNullOrEmpty(Complemento)) return true;
            if (!string.IsNullOrEmpty(Numero))      return true;
            return false;
        }
    }
}

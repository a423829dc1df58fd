/*
 * Carries a city record with state, postal and dialing codes, a distance, owning company, creation
 * and change dates, municipality and country codes, and an inactive flag stored as an int rather
 * than a bool.
 */
using System;

namespace GalraRex.DominioProblema.Cadastros
{
    public class Cidade
    {
        public long Codigo { get; set; }
        public string Nome { get; set; }
        public string Uf { get; set; }
        public string NomeUf { get; set; }
        public string Cep { get; set; }
        public string Ddd { get; set; }
        public double Distancia { get; set; }
        public long CodigoEmpresa { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataAlteracao { get; set; }
        public long CodigoMunicipio { get; set; }
        public string CodigoMunicipioSetec { get; set; }
        public int CodigoPais { get; set; }
        public int Inativo { get; set; }
    }
}

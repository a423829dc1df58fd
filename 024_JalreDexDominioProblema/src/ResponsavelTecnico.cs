/*
 * Technical responsible person tied to a person, credential, education level and company link,
 * with a validity period and signature image. Identity is Codigo alone, in Equals and GetHashCode.
 * Assinatura derives a fixed-length hex string from the code and the person's tax document.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Linq;
using System.Text;
using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Seguranca.Interfaces;
using System.Security.Cryptography;

namespace JalreDex.DominioProblema
{
	[Serializable]
	public class ResponsavelTecnico : IResponsavelTecnico
	{
		private long _codigo;
		private string _regOrgao;
		private IPessoa _pessoa;
		private ICredencial _credencial;
		private ENivelFormacaoResponsavelTecnico _nivelFormacao;
		private EVinculoResponsavelTecnico _vinculoEmpresa;
		/// <summary>
		/// Non-nullable dates, so an unset period reads as DateTime.MinValue.
		/// </summary>
		private DateTime _dataInicialVigencia;
		private DateTime _dataFinalVigencia;
		private string _imagemAssinatura;

		

		public long Codigo
		{
			get
			{
				return _codigo;
			}
			
			set
			{
				_codigo = value;
			}
		}
		
		public string RegOrgao
		{
			get
			{
				return _regOrgao;
			}
			
			set
			{
				_regOrgao = value;
			}
		}

		public DateTime DataInicialVigencia
		{
			get
			{
				return _dataInicialVigencia;
			}
			
			set
			{
				_dataInicialVigencia = value;
			}
		}
		
		public DateTime DataFinalVigencia
		{
			get
			{
				return _dataFinalVigencia;
			}
			
			set
			{
				_dataFinalVigencia = value;
			}
		}
		
		public string ImagemAssinatura
		{
			get
			{
				return _imagemAssinatura;
			}
			
			set
			{
				_imagemAssinatura = value;
			}
		}

		public IPessoa Pessoa
		{
			get
			{
				return _pessoa;
			}	
			
			set
			{
				_pessoa = value;
			}
		}

		
		/// <summary>
		/// Throws while Pessoa is null, as do ToString and Assinatura.
		/// </summary>
		public string Nome
		{
			get
			{
				return _pessoa.Nome;
			}
		}
		
		public ICredencial Credencial
		{
			get
			{
				return _credencial;
			}
			set
			{
				_credencial = value;
			}
		}
		
		public EVinculoResponsavelTecnico VinculoEmpresa
		{
			get
			{
				return _vinculoEmpresa;
			}
			set
			{
				_vinculoEmpresa = value;
			}
		}
		
		public ENivelFormacaoResponsavelTecnico NivelFormacao
		{
			get
			{
				return _nivelFormacao;
			}
			set
			{
				_nivelFormacao = value;
			}
		}
		
		
		public override bool Equals( object obj )
		{
			// Only another ResponsavelTecnico can match.
			if ( ! ( obj is ResponsavelTecnico ) )
				return false;
			ResponsavelTecnico resp = ((ResponsavelTecnico)obj);
			return resp.Codigo.Equals( Codigo );
		}
		
		public override int GetHashCode()
		{
			return Codigo.GetHashCode();
		}
		
		public override string ToString()
		{
			return Codigo + " - " + Pessoa.Nome;
		}

        /// <summary>
        /// Recomputed on every read.
        /// </summary>
        public string Assinatura
        {
            get
            {

                MD5 md5Hash = MD5.Create();

                // Natural persons supply CPF, and every other person type is cast to
                // IPessoaJuridica for CNPJ; the cast throws if the object lacks that interface.
                string documentoPessoa =  Pessoa.TipoPessoa.Equals( ETipoPessoa.Fisica ) ? ((IPessoaFisica) Pessoa).CPF.ToString( System.Globalization.CultureInfo.InvariantCulture) 
                    : ((IPessoaJuridica)Pessoa).CNPJ.ToString( System.Globalization.CultureInfo.InvariantCulture);

                // Code and document are joined with no separator, so code 12 with document "345"
                // hashes the same bytes as code 123 with "45".
                byte[] infoData = Encoding.ASCII.GetBytes(Codigo.ToString() + documentoPessoa);

                // Gera o hash.
                byte[] hash = md5Hash.ComputeHash(infoData);

                // Cria uma string com o hash.
                StringBuilder sb = new StringBuilder();
                // "X2" writes each byte as two uppercase hex digits, so the 16-byte MD5 hash
                // becomes 32 characters.
                for (int i = 0; i < hash.Length; i++)
                    sb.Append(hash[i].ToString("X2"));

                return sb.ToString();
            }
        }
	}
}

/*
 * Defines a fixed set of named context keys, each pairing a short string id with a readable
 * description, on top of the generic EnumeradorAbstrato base. Public ID_ string constants hold the
 * raw keys, so code can use either the strings or the typed entries. Static properties expose the
 * typed entries, and each one wraps one of those constants. No state is shared between reads,
 * because every property call builds a fresh instance from its constant.
 */
using JalteTia.Enumeradores;

namespace SPED.PrototipoCriador.Uteis.Enumeradores
{
	public class EIdentificadoresContexto : EnumeradorAbstrato<EIdentificadoresContexto>
	{

		#region Statics

		private static EIdentificadoresContexto _empresa;
		private static EIdentificadoresContexto _recibo;
		private static EIdentificadoresContexto _natureza;
		private static EIdentificadoresContexto _tipoSped;
		private static EIdentificadoresContexto _gerarInventario;
		private static EIdentificadoresContexto _gerarContabilidade;
		private static EIdentificadoresContexto _dominioSped;

		
		/// <summary>
		/// Lowercase string keys passed as the id of the instances built below; code that stores or
		/// looks up values by plain string can use these constants directly.
		/// </summary>
		public const string ID_REGIME = "regime";
		public const string ID_VERSAO = "versao";
		public const string ID_INVENTARIO = "inventario";
		public const string ID_DATA_INICIAL = "datainicial";
		public const string ID_DATA_FINAL = "datafinal";
		public const string ID_TIPO_REMESSA = "tiporemessa";
		public const string ID_PERFIL = "perfil";
		public const string ID_RAMO_ATIVIDADE = "atividade";
		public const string ID_EMPRESA = "empresa";
		public const string ID_RECIBO = "recibo";
		public const string ID_NATUREZA = "natureza";
		public const string ID_TIPO_SPED = "tiposped";
		/// <summary>
		/// Holds the same string as ID_INVENTARIO, so an id of "inventario" matches both constants
		/// and also the id of GERAR_INVENTARIO.
		/// </summary>
		public const string ID_GERAR_INVENTARIO = "inventario";
		public const string ID_GERAR_CONTABILIDADE = "contabilidade";
		public const string ID_OBJETO_SPED = "objetosped";


		public const string ID_CNX_FILIAIS = "@@@_identificadorConexaoFiliais";
		public const string ID_CNX_MATRIZ = "@@@_identificadorConexaoMatriz";

		#endregion

		/// <summary>
		/// Both constructors pass their arguments straight to EnumeradorAbstrato; the second one
		/// supplies no description.
		/// </summary>
		public EIdentificadoresContexto(object id, string descricao) : base(id, descricao)
		{
		}

		public EIdentificadoresContexto(object id) : base(id)
		{
		}

		#region Enumeradores

		/// <summary>
		/// Each getter builds a new instance on every read, pairing one ID_ constant with its
		/// description. Two reads of the same property therefore give two different objects, and
		/// any equality between them depends on how the base class compares ids.
		/// </summary>
		public static EIdentificadoresContexto REGIME 
		{
			get { return new EIdentificadoresContexto(ID_REGIME,"Identificador do tipo de regime"); }
		}

		public static EIdentificadoresContexto VERSAO
		{
			get { return new EIdentificadoresContexto(ID_VERSAO, "Identificador da versão"); }
		}

		public static EIdentificadoresContexto DATA_INICIAL
		{
			get { return new EIdentificadoresContexto(ID_DATA_INICIAL, "Identificador da data inicial da geração do documento"); }
		}

		public static EIdentificadoresContexto DATA_FINAL 
		{
			get { return new EIdentificadoresContexto(ID_DATA_FINAL, "Identificador da data Final da geração do documento"); }
		}

		public static EIdentificadoresContexto TIPO_REMESSA
		{
			get { return new EIdentificadoresContexto(ID_TIPO_REMESSA, "Identificador do tipo de remessa do documento [ORIGINAL] ou [AJUSTE]"); }
		}

		public static EIdentificadoresContexto PERFIL
		{
			get { return new EIdentificadoresContexto(ID_PERFIL, "Identificador do perfil do documento"); }
		}

		public static EIdentificadoresContexto RAMO_ATIVIDADE
		{
			get { return new EIdentificadoresContexto(ID_RAMO_ATIVIDADE, "Identificador do ramo de atividade da empresa"); }
		}

		public static EIdentificadoresContexto CNX_FILIAIS
		{
			get { return new EIdentificadoresContexto(ID_CNX_FILIAIS, "Identificador das conexoes das filiais"); }
		}

		public static EIdentificadoresContexto CNX_MATRIZ
		{
			get { return new EIdentificadoresContexto(ID_CNX_MATRIZ, "Identificador da conexao da matriz"); }
		}

		public static EIdentificadoresContexto EMPRESA
		{
			get { return new EIdentificadoresContexto(ID_EMPRESA, "Identificador da empresa que está gerando o documento."); }
		}

		public static EIdentificadoresContexto RECIBO
		{
			get { return new EIdentificadoresContexto(ID_RECIBO, "Identificador para o número do recibo."); }
		}

		public static EIdentificadoresContexto NATUREZA
		{
			get { return new EIdentificadoresContexto(ID_NATUREZA, "Identificador da natureza da operação da empresa."); }
		}

		public static EIdentificadoresContexto TIPO_SPED
		{
			get { return new EIdentificadoresContexto(ID_TIPO_SPED, "Identificador da conexao da matriz"); }
		}

		/// <summary>
		/// Its id comes from ID_GERAR_INVENTARIO, which holds "inventario", the same id string as
		/// ID_INVENTARIO.
		/// </summary>
		public static EIdentificadoresContexto GERAR_INVENTARIO
		{
			get { return new EIdentificadoresContexto(ID_GERAR_INVENTARIO, "Identificador para sinalizar necessidade de gerar o inventario no sped"); }
		}

		public static EIdentificadoresContexto GERAR_CONTABILIDADE
		{
			get { return new EIdentificadoresContexto(ID_GERAR_CONTABILIDADE, "Identificador para sinalizar necessidade de gerar os dados pra importação na contabilidade"); }
		}

		public static EIdentificadoresContexto OBJETO_SPED
		{
			get { return new EIdentificadoresContexto(ID_OBJETO_SPED, "Identificador para o objeto sped com as informações necessárias"); }
		}
	}
}
#endregion

using System;
using JalteTia.Enumeradores;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Search filter kinds. Each filter has a numeric id, the label shown and the kind of data it
    /// takes.
    /// </summary>
    [Serializable]
    public class EFiltrosPesquisa : EnumeradorAbstrato<ESexo>
    {
        #region CONSTANTES

        /// <summary>
        /// FILTRO_VAZIO valor dos itens selecionados do tipo vazio.
        /// </summary>
        public const short FILTRO_VAZIO = 0;

        /// <summary>
        /// FILTRO_CODIGO valor dos itens selecionados do tipo codigo.
        /// </summary>
        public const short FILTRO_CODIGO = 1;

        /// <summary>
        /// FILTRO_DESCRICAO valor dos itens selecionados do tipo descricao.
        /// </summary>
        public const short FILTRO_DESCRICAO = 2;

        /// <summary>
        /// FILTRO_DATA_ENVIO valor dos itens selecionados do tipo data.
        /// </summary>
        public const short FILTRO_DATA_ENVIO = 3;

        /// <summary>
        /// FILTRO_DATA_RETORNO valor dos itens selecionados do tipo data retorno.
        /// </summary>
        public const short FILTRO_DATA_RETORNO = 4;

        /// <summary>
        /// FILTRO_LABORATORIO valor dos itens selecionados do tipo laboratorio.
        /// </summary>
        public const short FILTRO_LABORATORIO = 5;

        /// <summary>
        /// FILTRO_NOME valor dos itens selecionados do tipo nome.
        /// </summary>
        public const short FILTRO_NOME = 6;

        /// <summary>
        /// FILTRO_CPF valor dos itens selecionados do tipo CPF.
        /// </summary>
        public const short FILTRO_CPF = 7;

        /// <summary>
        /// FILTRO_CNPJ valor dos itens selecionados do tipo CNPJ.
        /// </summary>
        public const short FILTRO_CNPJ = 8;

        /// <summary>
        /// FILTRO_ESPECIALIDADE valor dos itens selecionados do tipo Especialidade.
        /// </summary>
        public const short FILTRO_ESPECIALIDADE = 9;

        /// <summary>
        /// FILTRO_LOGRADOURO valor dos itens selecionados do tipo logradouro.
        /// </summary>
        public const short FILTRO_LOGRADOURO = 10;

        /// <summary>
        /// FILTRO_DATA_VENDA valor dos itens selecionados do tipo data de venda.
        /// </summary>
        public const short FILTRO_DATA_VENDA = 11;

        /// <summary>
        /// FILTRO_DATA_ENTREGA valor dos itens selecionados do tipo data de entrega.
        /// </summary>
        public const short FILTRO_DATA_ENTREGA = 12;

        /// <summary>
        /// FILTRO_CODIGO_CLIENTE valor dos itens selecionados do tipo Código do cliente.
        /// </summary>
        public const short FILTRO_CODIGO_CLIENTE = 14;

        /// <summary>
        /// FILTRO_CODIGO_VENDEDOR valor dos itens selecionados do tipo Código do vendedor.
        /// </summary>
        public const short FILTRO_CODIGO_VENDEDOR = 15;

        /// <summary>
        /// FILTRO_NOTA_FISCAL valor dos itens selecionados do tipo nota fiscal.
        /// </summary>
        public const short FILTRO_NOTA_FISCAL = 16;

        /// <summary>
        /// FILTRO_CUPOM_FISCAL valor dos itens selecionados do tipo cupom fiscal.
        /// </summary>
        public const short FILTRO_CUPOM_FISCAL = 17;

        /// <summary>
        /// FILTRO_CARGO valor dos itens selecionados do tipo cargo.
        /// </summary>
        public const short FILTRO_CARGO = 18;

        /// <summary>
        /// FILTRO_CIDADE valor dos itens selecionados do tipo cidade.
        /// </summary>
        public const short FILTRO_CIDADE = 19;

        /// <summary>
        /// FILTRO_CPF_CNPJ valor dos itens selecionados do tipo CPF Ou CNPJ.
        /// </summary>
        public const short FILTRO_CPF_CNPJ = 20;

        /// <summary>
        /// FILTRO_RAZAO_SOCIAL valor dos itens selecionados do tipo razão social Da empresa.
        /// </summary>
        public const short FILTRO_RAZAO_SOCIAL = 21;

        /// <summary>
        /// FILTRO_NOME_FANTASIA valor dos itens selecionados do tipo Nome Fantasia da empresa.
        /// </summary>
        public const short FILTRO_NOME_FANTASIA = 22;

        /// <summary>
        /// FILTRO_INSCRICAO_ESTADUAL valor dos itens selecionados do tipo Inscrição Estadual da empresa.
        /// </summary>
        public const short FILTRO_INSCRICAO_ESTADUAL = 23;

        /// <summary>
        /// FILTRO_UF valor dos itens selecionados do tipo UF.
        /// </summary>
        public const short FILTRO_UF = 24;

        /// <summary>
        /// FILTRO_IDENTIFICADOR valor dos itens selecionados do tipo identificador.
        /// </summary>
        public const short FILTRO_IDENTIFICADOR = 25;

        /// <summary>
        /// FILTRO_NUMERO valor dos itens selecionados do tipo número.
        /// </summary>
        public const short FILTRO_NUMERO = 26;

        /// <summary>
        /// FILTRO_BAIRRO valor dos itens selecionados do tipo bairro.
        /// </summary>
        public const short FILTRO_BAIRRO = 27;

        /// <summary>
        /// FILTRO_CID valor dos itens selecionados do tipo cid.
        /// </summary>
        public const short FILTRO_CID = 28;

        /// <summary>
        /// FILTRO_CODIGO_GRUPO valor dos itens selecionados do tipo codigo do grupo do produto.
        /// </summary>
        public const short FILTRO_CODIGO_GRUPO = 29;

        /// <summary>
        /// FILTRO_NOME_GRUPO valor dos itens selecionados do tipo nome do grupo do produto.
        /// </summary>
        public const short FILTRO_NOME_GRUPO = 30;

        /// <summary>
        /// FILTRO_CODIGO_BARRAS valor dos itens selecionados do tipo codigo de barras.
        /// </summary>
        public const short FILTRO_CODIGO_BARRAS = 31;

        /// <summary>
        /// FILTRO_MARCA valor dos itens selecionados do tipo marca.
        /// </summary>
        public const short FILTRO_MARCA = 32;

        /// <summary>
        /// FILTRO_FORNECEDOR valor dos itens selecionados do tipo fornecedor.
        /// </summary>
        public const short FILTRO_FORNECEDOR = 33;

        /// <summary>
        /// FILTRO_NUMERO_OS valor dos itens selecionados do tipo numero de ordem de serviço.
        /// </summary>
        public const short FILTRO_NUMERO_OS = 34;

        /// <summary>
        /// FILTRO_NOME_CLIENTE valor dos itens selecionados do tipo nome do cliente.
        /// </summary>
        public const short FILTRO_NOME_CLIENTE = 35;

        /// <summary>
        /// FILTRO_NUMERO_COLETA valor dos itens selecionados do tipo número de coleta.
        /// </summary>
        public const short FILTRO_NUMERO_COLETA = 36;

        /// <summary>
        /// FILTRO_DATA_CADASTRO valor dos itens selecionados do tipo Data de cadastro.
        /// </summary>
        public const short FILTRO_DATA_CADASTRO = 37;

        /// <summary>
        /// FILTRO_DATA_PEDIDO valor dos itens selecionados do tipo data de pedido.
        /// </summary>
        public const short FILTRO_DATA_PEDIDO = 38;

        /// <summary>
        /// FILTRO_DATA_PREVISAO_ENTREGA valor dos itens selecionados do tipo previsão de entrega.
        /// </summary>
        public const short FILTRO_DATA_PREVISAO_ENTREGA = 39;

        /// <summary>
        /// FILTRO_DATA_COLETA valor dos itens selecionados do tipo data de coleta.
        /// </summary>
        public const short FILTRO_DATA_COLETA = 40;

        /// <summary>
        /// FILTRO_SITUACAO valor dos itens selecionados do tipo situação.
        /// </summary>
        public const short FILTRO_SITUACAO = 41;

        /// <summary>
        /// FILTRO_NOME_VENDEDOR valor dos itens selecionados do tipo nome do vendedor.
        /// </summary>
        public const short FILTRO_NOME_VENDEDOR = 42;

        /// <summary>
        /// FILTRO_REFERENCIA valor dos itens selecionados do tipo Referência.
        /// </summary>
        public const short FILTRO_REFERENCIA = 43;

        /// <summary>
        /// FILTRO_PRESCRITOR valor dos itens selecionados do tipo Nome do prescritor.
        /// </summary>
        public const short FILTRO_PRESCRITOR = 44;

        /// <summary>
        /// FILTRO_NOME_PACIENTE valor dos itens selecionados do tipo nome do paciente.
        /// </summary>
        public const short FILTRO_NOME_PACIENTE = 45;

        /// <summary>
        /// FILTRO_NUMERO_PEDIDO valor dos itens selecionados do tipo Número do pedido.
        /// </summary>
        public const short FILTRO_NUMERO_PEDIDO = 46;

        /// <summary>
        /// FILTRO_REG_ORGAO_PRESCRITOR valor dos itens selecionados do tipo Reg/Orgão do Prescritor.
        /// </summary>
        public const short FILTRO_REG_ORGAO_PRESCRITOR = 47;

        /// <summary>
        /// FILTRO_TIPO_PEDIDO valor dos itens selecionados do tipo Tipo do pedido.
        /// </summary>
        public const short FILTRO_TIPO_PEDIDO = 48;

        /// <summary>
        /// FILTRO_NUMERO_DOCUMENTO valor dos itens selecionados do tipo Número do documento.
        /// </summary>
        public const short FILTRO_NUMERO_DOCUMENTO = 49;

        /// <summary>
        /// FILTRO_NUMERO_DUPLICATA valor dos itens selecionados do tipo Número da duplicata.
        /// </summary>
        public const short FILTRO_NUMERO_DUPLICATA = 50;

        /// <summary>
        /// FILTRO_NOME_TERCEIRO valor dos itens selecionados do tipo Nome do terceiro.
        /// </summary>
        public const short FILTRO_NOME_TERCEIRO = 51;

        /// <summary>
        /// FILTRO_CPF_CNPJ_TERCEIRO valor dos itens selecionados do tipo CPF/CNPJ do terceiro.
        /// </summary>
        public const short FILTRO_CPF_CNPJ_TERCEIRO = 52;

        /// <summary>
        /// FILTRO_TAXA_JUROS valor dos itens selecionados do tipo Taxa de juros.
        /// </summary>
        public const short FILTRO_TAXA_JUROS = 53;

        /// <summary>
        /// FILTRO_DATA valor dos itens selecionados do tipo Data.
        /// </summary>
        public const short FILTRO_DATA = 54;

        /// <summary>
        /// FILTRO_CODIGO_FORNECDOR valor dos itens selecionados do tipo código do fornecedor.
        /// </summary>
        public const short FILTRO_CODIGO_FORNECDOR = 57;

        /// <summary>
        /// FILTRO_INTERVALO_DATAS valor dos itens selecionados do tipo Inicial/Final.
        /// </summary>
        public const short FILTRO_INTERVALO_DATAS = 58;

        /// <summary>
        /// Filtra pelo texto digitado em Geral.
        /// </summary>
        public const short FILTRO_GERAL = 59;

        /// <summary>
        /// Filtra pela seleção dos itens em Seleção.
        /// </summary>
        public const short FILTRO_POR_SELECAO = 60;

        /// <summary>
        /// Filtra ignorando a palavra Omitir.
        /// </summary>
        public const short FILTRO_OMITIR = 61;

        /// <summary>
        /// FILTRO_FABRICANTE valor dos itens selecionados do tipo fabricante.
        /// </summary>
        public const short FILTRO_FABRICANTE = 62;

        #endregion

        #region Propriedades

        #region Tipo

        /// <summary>
        /// tipo de dado
        /// </summary>
        private ETipoDado _tipo;

        /// <summary>
        /// tipo - Obtém ou define tipo
        /// </summary>
        public ETipoDado Tipo
        {
            // Tells the search screen what kind of value the filter accepts, such as numeric,
            // text, date or enumerated.
            get { return _tipo; }
            set { _tipo = value; }
        }

        #endregion

        #region Buscainativos

        //Busca os registros inativos também.
        public bool Buscainativos { get; set; }

        #endregion

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor que inicia o objeto definindo o Id, a Descrição e o Tipo
        /// </summary>
        /// <param name="id">Id do EFiltrosPesquisa</param>
        /// <param name="descricao">descricao do EFiltrosPesquisa</param>
        /// <param name="tipo">tipo do EFiltrosPesquisa</param>
        protected EFiltrosPesquisa(object id, string descricao, ETipoDado tipo) : base(id, descricao)
        {
            // Only this constructor sets Tipo. The other two leave it at its default value.
            Tipo = tipo;
        }

        /// <summary>
        /// Construtor que inicia o objeto definindo o Id e a Descrição
        /// </summary>
        /// <param name="id">Id do EFiltrosPesquisa</param>
        /// <param name="descricao">descricao do EFiltrosPesquisa</param>
        protected EFiltrosPesquisa(object id, string descricao) : base(id, descricao) { }

        /// <summary>
        /// Builds a value from the id alone, with no description and no data type.
        /// </summary>
        protected EFiltrosPesquisa(object id) : base(id) { }

        #endregion

        #region ENUMERADORES

        /// <summary>
        /// FILTRO_VAZIO - retorna filtro vazio.
        /// </summary>
        public static EFiltrosPesquisa Vazio
        {
            // The empty filter has id 0, an empty label and no data type.
            get { return new EFiltrosPesquisa(FILTRO_VAZIO, "", ETipoDado.NENHUM); }
        }

        /// <summary>
        /// FILTRO_CODIGO - retorna filtro do tipo código.
        /// </summary>
        public static EFiltrosPesquisa Codigo
        {
            // Every property below returns a new instance on each read. Changing Tipo or
            // Buscainativos on one instance does not affect later reads.
            get { return new EFiltrosPesquisa(FILTRO_CODIGO, "CODIGO", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_DESCRICAO - retorna filtro do tipo descrição.
        /// </summary>
        public static EFiltrosPesquisa Descricao
        {
            get { return new EFiltrosPesquisa(FILTRO_DESCRICAO, "DESCRICAO", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_DATA_ENVIO - retorna filtro do tipo data de envio.
        /// </summary>
        public static EFiltrosPesquisa DataEnvio
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA_ENVIO, "DATA ENVIO", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_DATA_RETORNO - retorna filtro do tipo data retorno.
        /// </summary>
        public static EFiltrosPesquisa DataRetorno
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA_RETORNO, "DATA RETORNO", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_LABORATORIO - retorna filtro do tipo laboratorio
        /// </summary>
        public static EFiltrosPesquisa Laboratorio
        {
            get { return new EFiltrosPesquisa(FILTRO_LABORATORIO, "LABORATORIO", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_NOME - retorna filtro do tipo nome
        /// </summary>
        public static EFiltrosPesquisa Nome
        {
            get { return new EFiltrosPesquisa(FILTRO_NOME, "NOME", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_CPF - retorna filtro do tipo cpf
        /// </summary>
        public static EFiltrosPesquisa CPF
        {
            get { return new EFiltrosPesquisa(FILTRO_CPF, "CPF", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_CNPJ - retorna filtro do tipo cnpj
        /// </summary>
        public static EFiltrosPesquisa CNPJ
        {
            get { return new EFiltrosPesquisa(FILTRO_CNPJ, "CNPJ", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_ESPECIALIDADE - retorna filtro do tipo especialidade
        /// </summary>
        public static EFiltrosPesquisa Especialidade
        {
            get { return new EFiltrosPesquisa(FILTRO_ESPECIALIDADE, "ESPECIALIDADE", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_LOGRADOURO - retorna filtro do tipo logradouro
        /// </summary>
        public static EFiltrosPesquisa Logradouro
        {
            get { return new EFiltrosPesquisa(FILTRO_LOGRADOURO, "LOGRADOURO", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_DATA_VENDA - retorna filtro do tipo data de venda
        /// </summary>
        public static EFiltrosPesquisa DataVenda
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA_VENDA, "DATA VENDA", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_DATA_ENTREGA - retorna filtro do tipo data de entrega
        /// </summary>
        public static EFiltrosPesquisa DataEntrega
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA_ENTREGA, "DATA ENTREGA", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_CODIGO_CLIENTE - retorna filtro do tipo código do cliente
        /// </summary>
        public static EFiltrosPesquisa CodigoCliente
        {
            // The ids jump from 12 to 14; 13 is not used by any filter here.
            get { return new EFiltrosPesquisa(FILTRO_CODIGO_CLIENTE, "CODIGO CLIENTE", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_CODIGO_VENDEDOR - retorna filtro do tipo código do vendedor
        /// </summary>
        public static EFiltrosPesquisa CodigoVendedor
        {
            get { return new EFiltrosPesquisa(FILTRO_CODIGO_VENDEDOR, "CODIGO VENDEDOR", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_NOTA_FISCAL - retorna filtro do tipo nota fiscal
        /// </summary>
        public static EFiltrosPesquisa NotaFiscal
        {
            get { return new EFiltrosPesquisa(FILTRO_NOTA_FISCAL, "NOTA FISCAL", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_CUPOM_FISCAL - retorna filtro do tipo  cupom fiscal
        /// </summary>
        public static EFiltrosPesquisa CupomFiscal
        {
            get { return new EFiltrosPesquisa(FILTRO_CUPOM_FISCAL, "CUPOM FISCAL", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_CARGO - retorna filtro do tipo cargo
        /// </summary>
        public static EFiltrosPesquisa Cargo
        {
            get { return new EFiltrosPesquisa(FILTRO_CARGO, "CARGO", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_CIDADE - retorna filtro do tipo cidade
        /// </summary>
        public static EFiltrosPesquisa Cidade
        {
            get { return new EFiltrosPesquisa(FILTRO_CIDADE, "CIDADE", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_CPF_CNPJ - retorna filtro do tipo cpf ou cnpjs
        /// </summary>
        public static EFiltrosPesquisa CpfCnpj
        {
            get { return new EFiltrosPesquisa(FILTRO_CPF_CNPJ, "CPF/CNPJ", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_RAZAO_SOCIAL - retorna filtro do tipo razão social
        /// </summary>
        public static EFiltrosPesquisa RazaoSocial
        {
            get { return new EFiltrosPesquisa(FILTRO_RAZAO_SOCIAL, "RAZÃO SOCIAL", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_NOME+FANTASIA - retorna filtro do tipo NOME FANTASIA
        /// </summary>
        public static EFiltrosPesquisa NomeFantasia
        {
            get { return new EFiltrosPesquisa(FILTRO_NOME_FANTASIA, "NOME FANTASIA", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_INSCRICAO_ESTADUAL - retorna filtro do tipo INSCRIÇÃO ESTADUAL
        /// </summary>
        public static EFiltrosPesquisa InscricaoEstadual
        {
            get { return new EFiltrosPesquisa(FILTRO_INSCRICAO_ESTADUAL, "INSCRIÇÃO ESTADUAL", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_UF - retorna filtro do tipo UF
        /// </summary>
        public static EFiltrosPesquisa UF
        {
            get { return new EFiltrosPesquisa(FILTRO_UF, "UF", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_IDENTIFICADOR - retorna filtro do tipo Identificador
        /// </summary>
        public static EFiltrosPesquisa NumeroIdentificador
        {
            get { return new EFiltrosPesquisa(FILTRO_IDENTIFICADOR, "IDENTIFICADOR", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_NUMERO - retorna filtro do tipo Numero
        /// </summary>
        public static EFiltrosPesquisa Numero
        {
            get { return new EFiltrosPesquisa(FILTRO_NUMERO, "NUMERO", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_BAIRRO - retorna filtro do tipo Bairro
        /// </summary>
        public static EFiltrosPesquisa Bairro
        {
            get { return new EFiltrosPesquisa(FILTRO_BAIRRO, "BAIRRO", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_CID - retorna filtro do tipo CID
        /// </summary>
        public static EFiltrosPesquisa Cid
        {
            get { return new EFiltrosPesquisa(FILTRO_CID, "CID", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_CODIGO_GRUPO - retorna filtro do tipo código do grupo de produto
        /// </summary>
        public static EFiltrosPesquisa CodigoGrupo
        {
            get { return new EFiltrosPesquisa(FILTRO_CODIGO_GRUPO, "CÓDIGO GRUPO", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_NOME_GRUPO - retorna filtro do tipo nome do grupo de produto
        /// </summary>
        public static EFiltrosPesquisa NomeGrupo
        {
            get { return new EFiltrosPesquisa(FILTRO_NOME_GRUPO, "NOME GRUPO", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// CÓDIGO DE BARRAS
        /// </summary>
        public static EFiltrosPesquisa CodigoBarra
        {
            get { return new EFiltrosPesquisa(FILTRO_CODIGO_BARRAS, "CÓDIGO DE BARRAS", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// MARCA
        /// </summary>
        public static EFiltrosPesquisa Marca
        {
            get { return new EFiltrosPesquisa(FILTRO_MARCA, "MARCA", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FORNECEDOR
        /// </summary>
        public static EFiltrosPesquisa Fornecedor
        {
            get { return new EFiltrosPesquisa(FILTRO_FORNECEDOR, "FORNECEDOR", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_NUMERO_OS - Número da ordem de serviço.
        /// </summary>
        public static EFiltrosPesquisa NumeroOS
        {
            get { return new EFiltrosPesquisa(FILTRO_NUMERO_OS, "NÚMERO OS", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_NOME_CLIENTE - Nome do cliente.
        /// </summary>
        public static EFiltrosPesquisa NomeCliente
        {
            get { return new EFiltrosPesquisa(FILTRO_NOME_CLIENTE, "NOME CLIENTE", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_NUMERO_COLETA - Número de coleta
        /// </summary>
        public static EFiltrosPesquisa NumeroColeta
        {
            get { return new EFiltrosPesquisa(FILTRO_NUMERO_COLETA, "NÚMERO COLETA", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_DATA_CADASTRO - Data de cadastro
        /// </summary>
        public static EFiltrosPesquisa DataCadastro
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA_CADASTRO, "DATA CADASTRO", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_DATA_PEDIDO - Data do pedido
        /// </summary>
        public static EFiltrosPesquisa DataPedido
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA_PEDIDO, "DATA PEDIDO", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_DATA_PREVISAO_ENTREGA - Data de previsão da entrega
        /// </summary>
        public static EFiltrosPesquisa DataPrevisaoEntrega
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA_PREVISAO_ENTREGA, "DATA PREVISÃO ENTREGA", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_DATA_COLETA - Data da coleta
        /// </summary>
        public static EFiltrosPesquisa DataColeta
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA_COLETA, "DATA COLETA", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_SITUACAO - Situação
        /// </summary>
        public static EFiltrosPesquisa Situacao
        {
            get { return new EFiltrosPesquisa(FILTRO_SITUACAO, "SITUAÇÃO", ETipoDado.ENUMERADO); }
        }

        /// <summary>
        /// FILTRO_NOME_VENDEDOR - Nome do vendedor
        /// </summary>
        public static EFiltrosPesquisa NomeVendedor
        {
            get { return new EFiltrosPesquisa(FILTRO_NOME_VENDEDOR, "NOME VENDEDOR", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_REFERENCIA - Referência
        /// </summary>
        public static EFiltrosPesquisa Referencia
        {
            get { return new EFiltrosPesquisa(FILTRO_REFERENCIA, "REFERÊNCIA", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_NOME_PRESCRITOR - Nome do prescritor
        /// </summary>
        public static EFiltrosPesquisa NomePrescritor
        {
            get { return new EFiltrosPesquisa(FILTRO_PRESCRITOR, "PRESCRITOR", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_NOME_PACIENTE - Nome do paciente
        /// </summary>
        public static EFiltrosPesquisa NomePaciente
        {
            get { return new EFiltrosPesquisa(FILTRO_NOME_PACIENTE, "NOME PACIENTE", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_NUMERO_PEDIDO - Número do pedido
        /// </summary>
        public static EFiltrosPesquisa NumeroPedido
        {
            get { return new EFiltrosPesquisa(FILTRO_NUMERO_PEDIDO, "NÚMERO PEDIDO", ETipoDado.NUMERICO); }
        }

        /// <summary>
        /// FILTRO_REG_ORGAO_PRESCRITOR - Reg/orgao do prescritor
        /// </summary>
        public static EFiltrosPesquisa RegistroOrgaoPrescritor
        {
            get
            {
                return new EFiltrosPesquisa(FILTRO_REG_ORGAO_PRESCRITOR, "REG/ÓRGÃO PRESCRITOR", ETipoDado.ALFANUMERICO);
            }
        }

        /// <summary>
        /// FILTRO_TIPO_PEDIDO - Tipo do pedido
        /// </summary>
        public static EFiltrosPesquisa TipoPedido
        {
            get { return new EFiltrosPesquisa(FILTRO_TIPO_PEDIDO, "TIPO DE PEDIDO", ETipoDado.ENUMERADO); }
        }

        /// <summary>
        /// FILTRO_NUMERO_DOCUMENTO - Número do documento
        /// </summary>
        public static EFiltrosPesquisa NumeroDocumento
        {
            get { return new EFiltrosPesquisa(FILTRO_NUMERO_DOCUMENTO, "NÚMERO DO DOCUMENTO", ETipoDado.ENUMERADO); }
        }

        /// <summary>
        /// FILTRO_NUMERO_DUPLICATA - Número da duplicata
        /// </summary>
        public static EFiltrosPesquisa NumeroDuplicata
        {
            get { return new EFiltrosPesquisa(FILTRO_NUMERO_DUPLICATA, "NÚMERO DA DUPLICATA", ETipoDado.ENUMERADO); }
        }

        /// <summary>
        /// FILTRO_NOME_TERCEIRO - Nome do terceiro
        /// </summary>
        public static EFiltrosPesquisa NomeDoTerceiro
        {
            get { return new EFiltrosPesquisa(FILTRO_NOME_TERCEIRO, "NOME DO TERCEIRO", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_CNPJ_TERCEIRO - CNPJ do terceiro
        /// </summary>
        public static EFiltrosPesquisa CNPJTerceiro
        {
            get { return new EFiltrosPesquisa(FILTRO_CPF_CNPJ_TERCEIRO, "CPF/CNPJ DO TERCEIRO", ETipoDado.ENUMERADO); }
        }

        /// <summary>
        /// FILTRO_JUROS - Taxa de juros
        /// </summary>
        public static EFiltrosPesquisa Juros
        {
            get { return new EFiltrosPesquisa(FILTRO_TAXA_JUROS, "TAXA DE JUROS", ETipoDado.ENUMERADO); }
        }

        /// <summary>
        /// FILTRO_DATA - Data
        /// </summary>
        public static EFiltrosPesquisa Data
        {
            get { return new EFiltrosPesquisa(FILTRO_DATA, "DATA", ETipoDado.DATA); }
        }

        /// <summary>
        /// FILTRO_CODIGO_DO_FORNECDOR - código do fornecdor
        /// </summary>
        public static EFiltrosPesquisa CodigoOrignal
        {
            // The ids jump from 54 to 57; 55 and 56 are not used by any filter here.
            get { return new EFiltrosPesquisa(FILTRO_CODIGO_FORNECDOR, "CODIGO DO FORNECDOR", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO_INTERVALO_DATAS - Inicial/final
        /// </summary>
        public static EFiltrosPesquisa InicialFinal
        {
            // The label here is not uppercase, unlike most filters above. Keep it exactly as it is
            // if other code compares labels.
            get { return new EFiltrosPesquisa(FILTRO_INTERVALO_DATAS, "InicialFinal", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// Filtra pelo texto digitado em Geral.
        /// </summary>
        public static EFiltrosPesquisa Geral
        {
            // Filters by free text typed by the user.
            get { return new EFiltrosPesquisa(FILTRO_GERAL, "Geral", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// Filtra pela seleção dos itens em Seleção.
        /// </summary>
        public static EFiltrosPesquisa PorSelecao
        {
            get { return new EFiltrosPesquisa(FILTRO_POR_SELECAO, "Por Seleção", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// Filtra ignorando a palavra Omitir.
        /// </summary>
        public static EFiltrosPesquisa Omitir
        {
            // Used when a search should leave out matching items.
            get { return new EFiltrosPesquisa(FILTRO_OMITIR, "Omitir", ETipoDado.ALFANUMERICO); }
        }

        /// <summary>
        /// FILTRO FABRICANTE
        /// </summary>
        public static EFiltrosPesquisa NomeFabricante
        {
            get { return new EFiltrosPesquisa(FILTRO_FABRICANTE, "FABRICANTE", ETipoDado.CARACTERE); }
        }

        #endregion
    }
}

-- ExportadorDeDados (004): the tables and columns that the NeoGrid export mapper
-- (MapeadorIntegracaoNeoGrid) reads, named as in its SQL. Tables that other parts also define are
-- created here only with their key if missing, and the columns this mapper reads are added if
-- missing, so the files compose in any order. produto, fornecedor and empresas are defined in
-- full by 013, which loads after this file: their extra columns are added at the end of 013's
-- schema. Idempotent: loaded again by .ci/db without dropping.
SET client_min_messages = warning;

-- Registers --------------------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS cliente (codigo bigint PRIMARY KEY);
ALTER TABLE cliente
  ADD COLUMN IF NOT EXISTS cgc varchar(18),
  ADD COLUMN IF NOT EXISTS razao_social varchar(100),
  ADD COLUMN IF NOT EXISTS endereco varchar(100),
  ADD COLUMN IF NOT EXISTS bairro varchar(60),
  ADD COLUMN IF NOT EXISTS cep varchar(9),
  ADD COLUMN IF NOT EXISTS uf varchar(2),
  ADD COLUMN IF NOT EXISTS codigo_cidade bigint,
  ADD COLUMN IF NOT EXISTS codigo_acessor integer,
  ADD COLUMN IF NOT EXISTS telefone varchar(20),
  ADD COLUMN IF NOT EXISTS contatos varchar(60),
  ADD COLUMN IF NOT EXISTS atacado_varejo integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS cadastro_atividades_cliente (codigo_cliente bigint);
ALTER TABLE cadastro_atividades_cliente ADD COLUMN IF NOT EXISTS codigo_subatividades integer;

CREATE TABLE IF NOT EXISTS funcionario (codigo bigint PRIMARY KEY);
ALTER TABLE funcionario
  ADD COLUMN IF NOT EXISTS nome varchar(60),
  ADD COLUMN IF NOT EXISTS observacoes varchar(200),
  ADD COLUMN IF NOT EXISTS inativo integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS demissao date;

CREATE TABLE IF NOT EXISTS tb_unidade_secundaria (pk_codigo bigint PRIMARY KEY);
ALTER TABLE tb_unidade_secundaria ADD COLUMN IF NOT EXISTS fator_conversao double precision DEFAULT 1;

CREATE TABLE IF NOT EXISTS tb_unidadesecundaria_codigobarras (fk_produto varchar(20));
ALTER TABLE tb_unidadesecundaria_codigobarras
  ADD COLUMN IF NOT EXISTS fk_codigo_barras varchar(20),
  ADD COLUMN IF NOT EXISTS fk_unidade_secundaria bigint;

-- Stock ------------------------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS tb_inventario (pk_inventario bigint PRIMARY KEY, fk_empresa bigint);
ALTER TABLE tb_inventario
  ADD COLUMN IF NOT EXISTS data_inventario date,
  ADD COLUMN IF NOT EXISTS situacao varchar(1);

CREATE TABLE IF NOT EXISTS tb_item_inventario (fk_inventario bigint, fk_produto varchar(20));
ALTER TABLE tb_item_inventario
  ADD COLUMN IF NOT EXISTS fk_empresa bigint,
  ADD COLUMN IF NOT EXISTS quantidade double precision;

CREATE TABLE IF NOT EXISTS movimento_orcamento (empresa bigint);
ALTER TABLE movimento_orcamento
  ADD COLUMN IF NOT EXISTS codigo_do_produto varchar(20),
  ADD COLUMN IF NOT EXISTS quantidade numeric(15,4),
  ADD COLUMN IF NOT EXISTS status varchar(2),
  ADD COLUMN IF NOT EXISTS data_de_emissao date;

-- Invoices: outgoing, cancelled, returned and incoming, with their items ------------------------
CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_saida (sequencia integer PRIMARY KEY);
ALTER TABLE movimento_cabecalho_nota_fiscal_saida
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS numero_nf integer,
  ADD COLUMN IF NOT EXISTS numero_do_cupom integer,
  ADD COLUMN IF NOT EXISTS serie_nf varchar(5),
  ADD COLUMN IF NOT EXISTS data date,
  ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS codigo_do_cliente bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_vendedor integer,
  ADD COLUMN IF NOT EXISTS tipo_frete integer,
  ADD COLUMN IF NOT EXISTS saida_dev varchar(1),
  ADD COLUMN IF NOT EXISTS tipo_do_documento integer;
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_saida (sequencia integer, codigo_do_produto varchar(20));
ALTER TABLE movimento_nota_fiscal_saida
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_produto varchar(20),
  ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS influencia_estoque varchar(1),
  ADD COLUMN IF NOT EXISTS quantidade numeric(15,4),
  ADD COLUMN IF NOT EXISTS valor_unitario numeric(15,4),
  ADD COLUMN IF NOT EXISTS valor_total numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_ipi numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_pis numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_cofins numeric(15,2),
  ADD COLUMN IF NOT EXISTS valor_icms_substituicao numeric(15,2),
  ADD COLUMN IF NOT EXISTS valor_do_icms numeric(15,2),
  ADD COLUMN IF NOT EXISTS desconto_pe numeric(15,2);

CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_cancelada (empresa bigint, sequencia bigint);
ALTER TABLE movimento_cabecalho_nota_fiscal_cancelada
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS numero_nf integer,
  ADD COLUMN IF NOT EXISTS numero_do_cupom integer,
  ADD COLUMN IF NOT EXISTS serie_nf varchar(5),
  ADD COLUMN IF NOT EXISTS data date,
  ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS codigo_do_cliente bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_vendedor integer,
  ADD COLUMN IF NOT EXISTS tipo_frete integer,
  ADD COLUMN IF NOT EXISTS saida_dev varchar(1),
  ADD COLUMN IF NOT EXISTS tipo_do_documento integer;
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_cancelada (empresa bigint, sequencia bigint);
ALTER TABLE movimento_nota_fiscal_cancelada
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_produto varchar(20),
  ADD COLUMN IF NOT EXISTS quantidade numeric(15,4),
  ADD COLUMN IF NOT EXISTS valor_unitario numeric(15,4),
  ADD COLUMN IF NOT EXISTS valor_total numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_ipi numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_pis numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_cofins numeric(15,2),
  ADD COLUMN IF NOT EXISTS valor_icms_substituicao numeric(15,2),
  ADD COLUMN IF NOT EXISTS valor_do_icms numeric(15,2),
  ADD COLUMN IF NOT EXISTS desconto_pe numeric(15,2);

CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_devolvida (empresa bigint, sequencia bigint);
ALTER TABLE movimento_cabecalho_nota_fiscal_devolvida
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS numero_nf integer,
  ADD COLUMN IF NOT EXISTS serie_nf varchar(5),
  ADD COLUMN IF NOT EXISTS data date,
  ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS codigo_do_cliente bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_vendedor integer,
  ADD COLUMN IF NOT EXISTS tipo_do_documento integer;
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_devolvida (empresa bigint, sequencia bigint);
ALTER TABLE movimento_nota_fiscal_devolvida
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_produto varchar(20),
  ADD COLUMN IF NOT EXISTS codigo_do_vendedor integer,
  ADD COLUMN IF NOT EXISTS influencia_estoque varchar(1),
  ADD COLUMN IF NOT EXISTS quantidade numeric(15,4),
  ADD COLUMN IF NOT EXISTS valor_unitario numeric(15,4),
  ADD COLUMN IF NOT EXISTS valor_total numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_ipi numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_pis numeric(15,2),
  ADD COLUMN IF NOT EXISTS preco_cofins numeric(15,2),
  ADD COLUMN IF NOT EXISTS valor_icms_substituicao numeric(15,2),
  ADD COLUMN IF NOT EXISTS valor_icms numeric(15,2),
  ADD COLUMN IF NOT EXISTS desconto_produto numeric(15,2);

CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_entrada (empresa bigint, sequencia bigint);
ALTER TABLE movimento_cabecalho_nota_fiscal_entrada
  ADD COLUMN IF NOT EXISTS data_de_entrada date;
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_entrada (empresa bigint, sequencia bigint);
ALTER TABLE movimento_nota_fiscal_entrada
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_produto varchar(20),
  ADD COLUMN IF NOT EXISTS influencia_estoque varchar(1),
  ADD COLUMN IF NOT EXISTS quantidade numeric(15,4);

-- Receivables (their due dates give the payment days) ---------------------------------------------
CREATE TABLE IF NOT EXISTS duplicata_receber (sequencia_nf integer);
ALTER TABLE duplicata_receber ADD COLUMN IF NOT EXISTS data_do_vencimento date;
CREATE TABLE IF NOT EXISTS duplicatas_baixadas (sequencia_nf integer);
ALTER TABLE duplicatas_baixadas ADD COLUMN IF NOT EXISTS data_do_vencimento date;

-- SPED persistence (036): the tables and columns that the SPED mappers (036) and the SPED data
-- services (030) read to write the SPED ICMS/IPI and PIS/COFINS files, named as in their SQL, and
-- the plainest seed data for one company (code 2, the company of connection 2) with one sale and
-- one purchase in March 2024. Tables another part defines are only completed here (ADD COLUMN IF
-- NOT EXISTS). Idempotent: loaded again by .ci/db without dropping.
SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS cadastro_cidades (codigo bigint PRIMARY KEY, cidade varchar(60), estado varchar(2));
ALTER TABLE cadastro_cidades ADD COLUMN IF NOT EXISTS codigo_municipio varchar(7);

-- Company data the SPED needs beyond the company register -----------------------------------------
CREATE TABLE IF NOT EXISTS empresa_adicional (id_empresa bigint PRIMARY KEY);
ALTER TABLE empresa_adicional
  ADD COLUMN IF NOT EXISTS cod_incidencia_tributaria varchar(2),
  ADD COLUMN IF NOT EXISTS cod_apropriacao_credito smallint DEFAULT 1,
  ADD COLUMN IF NOT EXISTS codigo_cnae varchar(10),
  ADD COLUMN IF NOT EXISTS atividade_empresa varchar(60);

-- Participants and items -----------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS cliente (codigo bigint, empresa bigint);
ALTER TABLE cliente
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS razao_social varchar(80),
  ADD COLUMN IF NOT EXISTS nome_fantasia varchar(80),
  ADD COLUMN IF NOT EXISTS cgc varchar(20),
  ADD COLUMN IF NOT EXISTS inscricao_estadual varchar(20),
  ADD COLUMN IF NOT EXISTS endereco varchar(80),
  ADD COLUMN IF NOT EXISTS bairro varchar(60),
  ADD COLUMN IF NOT EXISTS codigo_cidade bigint;

CREATE TABLE IF NOT EXISTS fornecedor (codigo bigint PRIMARY KEY, nome varchar(80));
ALTER TABLE fornecedor
  ADD COLUMN IF NOT EXISTS razao_social varchar(80),
  ADD COLUMN IF NOT EXISTS cgc varchar(20),
  ADD COLUMN IF NOT EXISTS inscricao_estadual varchar(20),
  ADD COLUMN IF NOT EXISTS endereco varchar(80),
  ADD COLUMN IF NOT EXISTS bairro varchar(60),
  ADD COLUMN IF NOT EXISTS codigo_cidade bigint;

CREATE TABLE IF NOT EXISTS produto (codigo varchar(20) PRIMARY KEY, descricao varchar(120), unidade varchar(6));
ALTER TABLE produto
  ADD COLUMN IF NOT EXISTS servico_produto varchar(10) DEFAULT 'Produto',
  ADD COLUMN IF NOT EXISTS industria_revenda varchar(1),
  ADD COLUMN IF NOT EXISTS codificacao_fiscal varchar(10),
  ADD COLUMN IF NOT EXISTS codigo_genero_item varchar(2),
  ADD COLUMN IF NOT EXISTS codigo_lista_servico integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS aliquota_estadual bigint,
  ADD COLUMN IF NOT EXISTS cest varchar(7),
  ADD COLUMN IF NOT EXISTS inativo integer DEFAULT 0;

-- servico_produto holds 'Produto' or 'Serviço' in the services' SQL (and in 013's and 004's):
-- a narrower column defined earlier is widened.
DO $$ BEGIN
  IF (SELECT character_maximum_length FROM information_schema.columns
      WHERE table_name = 'produto' AND column_name = 'servico_produto') < 10 THEN
    ALTER TABLE produto ALTER COLUMN servico_produto TYPE varchar(10);
  END IF;
END $$;

CREATE TABLE IF NOT EXISTS cadastro_unidades (codigo bigint PRIMARY KEY, unidade varchar(6), descricao varchar(40));
CREATE TABLE IF NOT EXISTS codigo_barras (codigo varchar(20), codigo_barras varchar(30));
CREATE TABLE IF NOT EXISTS aliquota (codigo bigint PRIMARY KEY);
ALTER TABLE aliquota ADD COLUMN IF NOT EXISTS aliquota_do_imposto numeric(7,2) DEFAULT 0;

-- Invoices: headers and items of sales (saida) and purchases (entrada) -------------------------
CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_saida (empresa bigint, sequencia bigint);
CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_entrada (empresa bigint, sequencia bigint);
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_saida (empresa bigint, sequencia bigint);
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_entrada (empresa bigint, sequencia bigint);

ALTER TABLE movimento_cabecalho_nota_fiscal_saida
  ADD COLUMN IF NOT EXISTS codigo_do_cliente bigint,
  ADD COLUMN IF NOT EXISTS data_de_emissao date;
ALTER TABLE movimento_cabecalho_nota_fiscal_entrada
  ADD COLUMN IF NOT EXISTS codigo_fornecedor bigint,
  ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS data_de_entrada date,
  ADD COLUMN IF NOT EXISTS conta_consumo integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS impresso_nf integer DEFAULT 0;
DO $$
DECLARE t text;
BEGIN
  FOREACH t IN ARRAY ARRAY['movimento_cabecalho_nota_fiscal_saida', 'movimento_cabecalho_nota_fiscal_entrada'] LOOP
    EXECUTE format('ALTER TABLE %I
      ADD COLUMN IF NOT EXISTS empresa bigint,
      ADD COLUMN IF NOT EXISTS numero_nf bigint,
      ADD COLUMN IF NOT EXISTS serie_nf varchar(3),
      ADD COLUMN IF NOT EXISTS modelo_nf varchar(2),
      ADD COLUMN IF NOT EXISTS chave_acesso_nfe varchar(44),
      ADD COLUMN IF NOT EXISTS codigo_situacao_sped varchar(2) DEFAULT ''00'',
      ADD COLUMN IF NOT EXISTS nf_complementacao varchar(2) DEFAULT '''',
      ADD COLUMN IF NOT EXISTS forma_pagamento varchar(1) DEFAULT ''0'',
      ADD COLUMN IF NOT EXISTS tipo_frete integer DEFAULT 4,
      ADD COLUMN IF NOT EXISTS total_da_nota numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_total_produtos numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_desconto numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS frete numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_seguro numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_outras numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS base_calculo_icms numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_icms numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS base_calculo_st numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_icms_st numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_ipi numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_pis numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_cofins numeric(15,2) DEFAULT 0', t);
  END LOOP;
  FOREACH t IN ARRAY ARRAY['movimento_nota_fiscal_saida', 'movimento_nota_fiscal_entrada'] LOOP
    EXECUTE format('ALTER TABLE %I
      ADD COLUMN IF NOT EXISTS empresa bigint,
      ADD COLUMN IF NOT EXISTS codigo_do_produto varchar(20),
      ADD COLUMN IF NOT EXISTS quantidade numeric(15,4) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS unidade varchar(6),
      ADD COLUMN IF NOT EXISTS valor_total numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS desconto_produto numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS influencia_estoque varchar(1) DEFAULT ''S'',
      ADD COLUMN IF NOT EXISTS cst varchar(3),
      ADD COLUMN IF NOT EXISTS codificacao_fiscal varchar(4),
      ADD COLUMN IF NOT EXISTS codigo_da_aliquota bigint,
      ADD COLUMN IF NOT EXISTS base_calculo_icms numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS aliquota_icms numeric(7,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_icms numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS base_calculo_st numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS aliquota_st numeric(7,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_icms_st numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_reducao_base numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS cst_ipi varchar(2) DEFAULT '''',
      ADD COLUMN IF NOT EXISTS base_calculo_ipi numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS aliquota_ipi numeric(7,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_ipi numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS cst_pis varchar(2),
      ADD COLUMN IF NOT EXISTS base_calculo_pis numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS aliquota_pis numeric(7,4) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_pis numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS cst_cofins varchar(2),
      ADD COLUMN IF NOT EXISTS base_calculo_cofins numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS aliquota_cofins numeric(7,4) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS valor_cofins numeric(15,2) DEFAULT 0,
      ADD COLUMN IF NOT EXISTS conta_contabil varchar(30) DEFAULT ''''', t);
  END LOOP;
END $$;
ALTER TABLE movimento_nota_fiscal_saida
  ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS icms_valor_origem numeric(15,2) DEFAULT 0,
  ADD COLUMN IF NOT EXISTS serie_da_nota varchar(3);
ALTER TABLE movimento_nota_fiscal_entrada
  ADD COLUMN IF NOT EXISTS data_de_entrada date;

ALTER TABLE movimento_cabecalho_nota_fiscal_saida
  ADD COLUMN IF NOT EXISTS valor_do_iss numeric(15,2) DEFAULT 0,
  ADD COLUMN IF NOT EXISTS numero_do_cupom bigint DEFAULT 0;

-- Returns, production, services, consumption and inventories: read by the item and unit
-- registers of industrial companies (0190, 0200) and by the PIS/COFINS industry filters --------
CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_devolvida (empresa bigint, sequencia bigint);
ALTER TABLE movimento_cabecalho_nota_fiscal_devolvida
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS data_emissao_devolvida date,
  ADD COLUMN IF NOT EXISTS emissao_dev varchar(1),
  ADD COLUMN IF NOT EXISTS modelo_nf varchar(2);
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_devolvida (empresa bigint, sequencia bigint);
ALTER TABLE movimento_nota_fiscal_devolvida
  ADD COLUMN IF NOT EXISTS empresa bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_produto varchar(20),
  ADD COLUMN IF NOT EXISTS unidade varchar(6),
  ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS influencia_estoque varchar(1) DEFAULT 'S';
CREATE TABLE IF NOT EXISTS movimento_industria (codigo_produto varchar(20), codigo_mp varchar(20));
ALTER TABLE movimento_industria
  ADD COLUMN IF NOT EXISTS data_pedido date,
  ADD COLUMN IF NOT EXISTS outros varchar(20) DEFAULT '',
  ADD COLUMN IF NOT EXISTS status varchar(1),
  ADD COLUMN IF NOT EXISTS quantidade_mp numeric(15,4) DEFAULT 0,
  ADD COLUMN IF NOT EXISTS qtd_perda numeric(15,4) DEFAULT 0;
CREATE TABLE IF NOT EXISTS movimento_cabecalho_servicos (numero_servico bigint, data_abertura date);
CREATE TABLE IF NOT EXISTS movimento_ordem_servicos (numero_servico bigint, cod_item varchar(20));
ALTER TABLE movimento_ordem_servicos
  ADD COLUMN IF NOT EXISTS opcao varchar(1),
  ADD COLUMN IF NOT EXISTS status varchar(2);
CREATE TABLE IF NOT EXISTS tb_movimentacao_consumo (pk_movimentacaoconsumo bigint PRIMARY KEY, data_emissao date);
CREATE TABLE IF NOT EXISTS tb_item_movimentacaoconsumo (fk_movimentacaoconsumo bigint, fk_produto varchar(20));
ALTER TABLE tb_item_movimentacaoconsumo ADD COLUMN IF NOT EXISTS quantidade numeric(15,4) DEFAULT 0;
CREATE TABLE IF NOT EXISTS tb_inventario (pk_inventario bigint PRIMARY KEY, fk_empresa bigint);
ALTER TABLE tb_inventario
  ADD COLUMN IF NOT EXISTS data_inventario date,
  ADD COLUMN IF NOT EXISTS situacao varchar(1);
CREATE TABLE IF NOT EXISTS tb_item_inventario (fk_inventario bigint, fk_produto varchar(20));
CREATE TABLE IF NOT EXISTS conserta_estoque (codigo varchar(20), data_emissao date);
CREATE TABLE IF NOT EXISTS tb_bem_imobilizado (pk_bem_imobilizado bigserial PRIMARY KEY, fk_produto varchar(20));

-- PIS/COFINS adjustments of the period (registers M220 and M620) -------------------------------
CREATE TABLE IF NOT EXISTS tb_ajuste_contribuicao (
  pk_ajuste_contribuicao bigserial PRIMARY KEY,
  fk_empresa bigint,
  registro varchar(4),
  data_ajuste date,
  valor numeric(15,2) DEFAULT 0
);

-- Seed: company 2 in Goiania (city 1, seeded by 013), its customer, supplier, products and the
-- March 2024 invoices ----------------------------------------------------------------------------
INSERT INTO cadastro_cidades (codigo, cidade, estado, codigo_municipio) VALUES (3550308, 'SAO PAULO', 'SP', '3550308')
  ON CONFLICT DO NOTHING;
INSERT INTO empresas (codigo, nome, fantasia, cgc, telefone, logradouro, numero, bairro, cep, cod_cidade,
                      email, inscricao_estadual, inscricao_municipal)
  VALUES (2, 'EMPRESA SPED DEMONSTRACAO LTDA', 'SPED DEMO', '11222333000181', '6232120000', 'RUA 10',
          '100', 'CENTRO', '74000000', 1, 'fiscal@speddemo.com.br', '101234567', '12345')
  ON CONFLICT DO NOTHING;
INSERT INTO empresa_adicional (id_empresa, cod_incidencia_tributaria, cod_apropriacao_credito, codigo_cnae, atividade_empresa)
  VALUES (2, '2', 1, '4711302', 'COMERCIO VAREJISTA') ON CONFLICT DO NOTHING;
INSERT INTO cliente (codigo, empresa, razao_social, nome_fantasia, cgc, inscricao_estadual, endereco, bairro, codigo_cidade)
  SELECT 3501, 2, 'CLIENTE SPED COMERCIO LTDA', 'CLIENTE SPED', '44555666000181', '102345678', 'AV GOIAS 200',
         'SETOR CENTRAL', 1
  WHERE NOT EXISTS (SELECT 1 FROM cliente WHERE codigo = 3501);
INSERT INTO fornecedor (codigo, nome, razao_social, cgc, inscricao_estadual, endereco, bairro, codigo_cidade)
  VALUES (3501, 'FORNECEDOR SPED INDUSTRIA SA', 'FORNECEDOR SPED INDUSTRIA SA', '77888999000181', '110042490114', 'RUA DA MOOCA 300', 'MOOCA', 3550308)
  ON CONFLICT DO NOTHING;
INSERT INTO cadastro_unidades (codigo, unidade, descricao) VALUES (3501, 'CX', 'CAIXA') ON CONFLICT DO NOTHING;
INSERT INTO aliquota (codigo, aliquota_do_imposto) VALUES (3501, 17) ON CONFLICT DO NOTHING;
INSERT INTO produto (codigo, descricao, unidade, servico_produto, industria_revenda, codificacao_fiscal, aliquota_estadual)
  VALUES ('3501', 'CAFE TORRADO 500G', 'CX', 'Produto', 'R', '09012100', 3501),
         ('3502', 'ACUCAR CRISTAL 1KG', 'CX', 'Produto', 'R', '17019900', 3501)
  ON CONFLICT DO NOTHING;
INSERT INTO movimento_cabecalho_nota_fiscal_saida (empresa, sequencia, codigo_do_cliente, data_de_emissao, numero_nf,
       serie_nf, modelo_nf, chave_acesso_nfe, forma_pagamento, tipo_frete, total_da_nota, valor_total_produtos,
       base_calculo_icms, valor_icms, valor_pis, valor_cofins)
  SELECT 2, 350001, 3501, DATE '2024-03-12', 1001, '1', '55', '52240311222333000181550010000010011000010010', '0', 1,
         1000.00, 1000.00, 1000.00, 170.00, 6.50, 30.00
  WHERE NOT EXISTS (SELECT 1 FROM movimento_cabecalho_nota_fiscal_saida WHERE empresa = 2 AND sequencia = 350001);
INSERT INTO movimento_nota_fiscal_saida (empresa, sequencia, codigo_do_produto, quantidade, unidade, valor_total, desconto_produto, cst,
       codificacao_fiscal, codigo_da_aliquota, base_calculo_icms, aliquota_icms, valor_icms, cst_pis, base_calculo_pis,
       aliquota_pis, valor_pis, cst_cofins, base_calculo_cofins, aliquota_cofins, valor_cofins, data_de_emissao, serie_da_nota)
  SELECT 2, 350001, p.codigo, p.qtd, 'CX', p.total, 0, '000', '5102', 3501, p.total, 17, p.icms, '01', p.total, 0.65, p.pis,
         '01', p.total, 3, p.cofins, DATE '2024-03-12', '1'
  FROM (VALUES ('3501', 10, 600.00, 102.00, 3.90, 18.00), ('3502', 20, 400.00, 68.00, 2.60, 12.00))
       AS p(codigo, qtd, total, icms, pis, cofins)
  WHERE NOT EXISTS (SELECT 1 FROM movimento_nota_fiscal_saida WHERE empresa = 2 AND sequencia = 350001);
INSERT INTO movimento_cabecalho_nota_fiscal_entrada (empresa, sequencia, codigo_fornecedor, data_de_emissao, data_de_entrada,
       numero_nf, serie_nf, modelo_nf, chave_acesso_nfe, forma_pagamento, tipo_frete, total_da_nota, valor_total_produtos,
       base_calculo_icms, valor_icms, valor_pis, valor_cofins)
  SELECT 2, 350002, 3501, DATE '2024-03-04', DATE '2024-03-05', 5001, '1', '55', '35240377888999000181550010000050011000050012', '1',
         2, 500.00, 500.00, 500.00, 35.00, 8.25, 38.00
  WHERE NOT EXISTS (SELECT 1 FROM movimento_cabecalho_nota_fiscal_entrada WHERE empresa = 2 AND sequencia = 350002);
INSERT INTO movimento_nota_fiscal_entrada (empresa, sequencia, codigo_do_produto, quantidade, unidade, valor_total, desconto_produto, cst,
       codificacao_fiscal, codigo_da_aliquota, base_calculo_icms, aliquota_icms, valor_icms, cst_pis, base_calculo_pis,
       aliquota_pis, valor_pis, cst_cofins, base_calculo_cofins, aliquota_cofins, valor_cofins, data_de_entrada)
  SELECT 2, 350002, '3501', 25, 'CX', 500.00, 0, '000', '2102', 3501, 500.00, 7, 35.00, '50', 500.00, 1.65, 8.25,
         '50', 500.00, 7.6, 38.00, DATE '2024-03-05'
  WHERE NOT EXISTS (SELECT 1 FROM movimento_nota_fiscal_entrada WHERE empresa = 2 AND sequencia = 350002);

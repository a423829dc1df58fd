-- GalraRex persistence (013): the service invoice (NFS-e) tables that MapeadorNfse writes and
-- reads, the columns it reads from the company, customer, product, carrier and receivable tables,
-- and the plainest seed that issuing an RPS needs (the NFS-e settings row, a service CNAE, a
-- service product and a customer in a city). Loads after schema.sql; idempotent.
SET client_min_messages = warning;

-- Also read by DradaRix's MapeadorConfiguracaoNFSe, joined to the company's fiscal document
-- configuration.
CREATE TABLE IF NOT EXISTS tb_configuracao_nfse (
  pk_configuracao_nfse serial PRIMARY KEY,
  fk_configuracao_documento_fiscal_eletronico bigint,
  versao smallint DEFAULT 1,
  ambiente integer DEFAULT 2, -- 1 production, 2 homologation
  timeout integer DEFAULT 0,
  url_retorno_municipio varchar(200)
);

-- The service-list code is the product's own (produto.codigo_lista_servico).
CREATE TABLE IF NOT EXISTS tb_cnae_servico (
  pk_cnae_servico bigint PRIMARY KEY,
  codigo_cnae varchar(10)
);

ALTER TABLE produto ADD COLUMN IF NOT EXISTS fk_cnae_servico bigint;
ALTER TABLE empresas ADD COLUMN IF NOT EXISTS opt_sn varchar(1);
ALTER TABLE empresas ADD COLUMN IF NOT EXISTS inccult varchar(1);
ALTER TABLE empresas ADD COLUMN IF NOT EXISTS codigo_tributacao_municipio varchar(20);
ALTER TABLE empresas ADD COLUMN IF NOT EXISTS cmc varchar(20);
ALTER TABLE empresas ADD COLUMN IF NOT EXISTS cidade varchar(60);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS codigo_cidade bigint;
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS inscricao_municipal varchar(20);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS pais varchar(40);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS site varchar(80);
ALTER TABLE transportadora ADD COLUMN IF NOT EXISTS cgc varchar(18);
ALTER TABLE transportadora ADD COLUMN IF NOT EXISTS inscricao_estadual varchar(20);
ALTER TABLE transportadora ADD COLUMN IF NOT EXISTS endereco varchar(80);
ALTER TABLE transportadora ADD COLUMN IF NOT EXISTS uf varchar(2);
ALTER TABLE transportadora ADD COLUMN IF NOT EXISTS codigo_cidade bigint;
ALTER TABLE duplicata_receber ADD COLUMN IF NOT EXISTS numero_da_duplicata varchar(20);
ALTER TABLE duplicata_receber ADD COLUMN IF NOT EXISTS tipo_de_documento integer;
ALTER TABLE duplicata_receber ADD COLUMN IF NOT EXISTS serie_nf varchar(5);
ALTER TABLE duplicata_receber ADD COLUMN IF NOT EXISTS numero_da_nf varchar(20);

CREATE TABLE IF NOT EXISTS tb_nfse (
  pk_nfse serial PRIMARY KEY,
  rps_numero bigint,
  rps_serie varchar(10),
  rps_tipo integer,
  data_emissao timestamp,
  data_competencia date,
  local_prestacao_servico integer,
  natureza_operacao integer,
  operacao_tributacao varchar(10),
  numero_processo varchar(30),
  status_rps integer,
  codigo_verificacao_rps varchar(30),
  fk_empresa bigint,
  fk_cliente bigint,
  fk_transportadora bigint,
  placa_veiculo varchar(10),
  tipo_frete integer
);

CREATE TABLE IF NOT EXISTS tb_nfse_item (
  pk_nfse_item serial PRIMARY KEY,
  fk_nfse bigint REFERENCES tb_nfse (pk_nfse),
  sequencia integer,
  codigo varchar(20),
  descricao varchar(200),
  codigo_unidade_medida varchar(6),
  item_tribuitavel varchar(10),
  cnae bigint,
  codigo_tributacao_municipio varchar(20),
  numero_alvara varchar(20),
  retencao_iss numeric(15,4),
  responsavel_retencao numeric(15,4),
  codigo_lista_servico varchar(10),
  codigo_natureza_operacao integer,
  municipio_incidencia bigint,
  numero_processo varchar(30),
  tipo_deducao varchar(10),
  cpf_referencia_deducao varchar(14),
  cnpj_referencia_deducao varchar(18),
  numero_referencia_deducao bigint,
  justivificativa_deducao varchar(200),
  pais_imposto_devido varchar(40),
  cst integer
);

CREATE TABLE IF NOT EXISTS tb_nfse_item_valores (
  pk_nfse_item_valores serial PRIMARY KEY,
  fk_nfse_item bigint REFERENCES tb_nfse_item (pk_nfse_item),
  quantidade numeric(15,4), valor_unitario numeric(15,4), valor_liquido numeric(15,4),
  valor_total numeric(15,4), valor_desconto numeric(15,4), valor_deducao numeric(15,4),
  valor_iss numeric(15,4), valor_aliquota_iss numeric(15,4), base_de_calculo numeric(15,4),
  valor_iss_retido numeric(15,4), valor_nota_referencia_deducao numeric(15,4),
  aliquota_inss numeric(15,4), valor_inss numeric(15,4), aliquota_ir numeric(15,4),
  valor_ir numeric(15,4), aliquota_cofins numeric(15,4), valor_cofins numeric(15,4),
  aliquota_csll numeric(15,4), valor_csll numeric(15,4), aliquota_pis numeric(15,4),
  valor_pis numeric(15,4), reducao_base_calculo_retido numeric(15,4),
  base_calculo_retido numeric(15,4), aliquota_iss_retido numeric(15,4),
  outras_retencoes numeric(15,4), desconto_incondicionado numeric(15,4),
  desconto_condicionado numeric(15,4)
);

CREATE TABLE IF NOT EXISTS tb_nfse_servico (
  pk_nfse_servico serial PRIMARY KEY,
  fk_nfse bigint REFERENCES tb_nfse (pk_nfse),
  codigo_lista_servico varchar(10),
  cnae bigint,
  forma_pagamento varchar(20),
  codigo_tributacao_municipio varchar(20),
  descriminacao_servico varchar(2000),
  codigo_municipio_ibge bigint,
  quantidade_servico numeric(15,4),
  unidade_servico varchar(6),
  numero_alvara varchar(20),
  pais_prestacao_servico varchar(40),
  municipio_incidencia bigint,
  recolhimento_imposto_outro_municipio integer,
  forma_tributacao_iss integer,
  cnae_municipio varchar(20),
  executado_vias_publicas numeric(15,4),
  numero_parcelas integer,
  numero_orcamento bigint
);

CREATE TABLE IF NOT EXISTS tb_nfse_servico_valores (
  pk_nfse_servico_valores serial PRIMARY KEY,
  fk_nfse_servico bigint REFERENCES tb_nfse_servico (pk_nfse_servico),
  valor_servico numeric(15,4), valor_deducoes numeric(15,4), valor_pis numeric(15,4),
  valor_cofins numeric(15,4), valor_inss numeric(15,4), valor_ir numeric(15,4),
  valor_csll numeric(15,4), iss_retido integer, responsavel_retencao varchar(2),
  item_tributavel varchar(10), valor_iss numeric(15,4), valor_iss_retido numeric(15,4),
  valor_outras_retencoes numeric(15,4), base_de_calculo numeric(15,4),
  aliquota_iss numeric(15,4), aliquota_pis numeric(15,4), aliquota_cofins numeric(15,4),
  aliquota_ir numeric(15,4), aliquota_csll numeric(15,4), aliquota_inss numeric(15,4),
  valor_liquido numeric(15,4), valor_desconto_incondicionado numeric(15,4),
  valor_desconto_condicionado numeric(15,4), aliquota_iss_outro_municipio numeric(15,4),
  informacao_valor_pis numeric(15,4), informacao_valor_cofins numeric(15,4),
  valor_liquido_total_parcelas numeric(15,4), base_calculo_iss_retido numeric(15,4),
  numero_fatura bigint, valor_carga_tributaria numeric(15,4),
  percentual_carga_tributaria numeric(15,4), fonte_carga_tributaria varchar(40),
  justificativa_deducao varchar(200)
);

CREATE TABLE IF NOT EXISTS tb_nfse_servico_local_prestacao (
  pk_nfse_servico_local_prestacao serial PRIMARY KEY,
  fk_nfse_servico bigint REFERENCES tb_nfse_servico (pk_nfse_servico),
  tipo_logradouro varchar(20),
  endereco varchar(80),
  numero varchar(20),
  complemento varchar(60),
  bairro varchar(60),
  fk_cidade bigint,
  cep bigint,
  sigla_uf varchar(2)
);

-- One audit row per invoice: the service's last answer (number, key, protocol, documents).
CREATE TABLE IF NOT EXISTS tb_auditoria_nfse (
  pk_auditoria_nfse serial PRIMARY KEY,
  fk_nfse bigint REFERENCES tb_nfse (pk_nfse),
  numero integer,
  serie varchar(10),
  chave_acesso varchar(60),
  protocolo integer,
  even_seq varchar(10),
  even_tipo varchar(10),
  even_id varchar(60),
  dh_aut varchar(30),
  digest_value varchar(60),
  codigo_retorno varchar(10),
  retorno text,
  xml_base64 text,
  pdf_base64 text,
  data date
);

INSERT INTO tb_configuracao_nfse (versao, ambiente)
SELECT 1, 2 WHERE NOT EXISTS (SELECT 1 FROM tb_configuracao_nfse);
INSERT INTO tb_cnae_servico (pk_cnae_servico, codigo_cnae) VALUES (1, '6201501') ON CONFLICT DO NOTHING;
-- The CNAE register (TelaCadastroCnaeServico) also keeps the activity's description and inserts
-- without a key.
ALTER TABLE tb_cnae_servico ADD COLUMN IF NOT EXISTS descricao_atividade varchar(200);
CREATE SEQUENCE IF NOT EXISTS tb_cnae_servico_pk_seq OWNED BY tb_cnae_servico.pk_cnae_servico;
ALTER TABLE tb_cnae_servico ALTER COLUMN pk_cnae_servico SET DEFAULT nextval('tb_cnae_servico_pk_seq');
DO $$ BEGIN PERFORM setval('tb_cnae_servico_pk_seq', (SELECT GREATEST(MAX(pk_cnae_servico), 1) FROM tb_cnae_servico)); END $$;
INSERT INTO produto (codigo, descricao, unidade, codigo_lista_servico, fk_cnae_servico)
VALUES ('8001', 'DESENVOLVIMENTO DE SOFTWARE', 'UN', 101, 1) ON CONFLICT DO NOTHING;
INSERT INTO cliente (codigo, razao_social, cgc, endereco, bairro, cep, codigo_cidade, pais)
VALUES (8001, 'TOMADOR DE SERVICOS LTDA', '11444777000161', 'AV ANHANGUERA 100', 'CENTRO', '74000000', 1, 'BRASIL')
ON CONFLICT DO NOTHING;

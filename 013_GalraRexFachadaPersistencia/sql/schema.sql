-- GalraRex persistence (013): the tables and columns that the mappers behind the program's start
-- (FachadaParametroLegado, company, user) and its Cadastros screens read and write, named as in
-- the mappers' SQL, with the plainest seed data those jobs need. Idempotent: loaded again by
-- .ci/db without dropping. Tables that MivoZa/ForcaDeVendas mappers share are defined here once.
SET client_min_messages = warning;

-- Company, user and legacy parameters (the start) ------------------------------------------------
CREATE TABLE IF NOT EXISTS cadastro_cidades (
  codigo bigint PRIMARY KEY,
  cidade varchar(60),
  estado varchar(2),
  descricao_uf varchar(40),
  cep varchar(10),
  ddd varchar(4),
  distancia double precision DEFAULT 0,
  codigo_municipio varchar(7),
  cod_ibge varchar(7),
  codigo_municipio_setec varchar(10),
  codigo_pais varchar(5),
  empresa bigint,
  inativo integer DEFAULT 0,
  data_cadastro date,
  data_alteracao date
);

-- Company data the DradaRix company mapper joins to each company.
CREATE TABLE IF NOT EXISTS empresa_adicional (
  id_empresa bigint PRIMARY KEY,
  cod_incidencia_tributaria varchar(2),
  codigo_cnae varchar(10)
);

CREATE TABLE IF NOT EXISTS empresas (
  codigo bigint PRIMARY KEY,
  nome varchar(80),
  fantasia varchar(80),
  cgc varchar(20),
  telefone varchar(20),
  fax varchar(20),
  figura varchar(200),
  logradouro varchar(80),
  numero varchar(10),
  complemento varchar(60),
  bairro varchar(60),
  cep varchar(10),
  cod_cidade bigint,
  contato varchar(60),
  email varchar(80),
  inscricao_estadual varchar(20),
  inscricao_municipal varchar(20),
  nota_servico bigint DEFAULT 0,
  serie_nf_servico varchar(5),
  regime_especial_tributacao integer DEFAULT 0,
  versao varchar(20),
  central integer DEFAULT 0,
  sequencia_central integer DEFAULT 0
);

CREATE TABLE IF NOT EXISTS usuario (
  codigo bigint PRIMARY KEY,
  nome varchar(40),
  senha varchar(40),
  empresa bigint,
  tipo_de_acesso varchar(2) DEFAULT '0',
  inativo integer DEFAULT 0
);

-- One row per company: decimal places, code separation, replication and the default ledger
-- accounts (Contas Padrão).
CREATE TABLE IF NOT EXISTS dados_impressora (
  fk_empresa bigint PRIMARY KEY,
  decimal_estoque integer DEFAULT 2,
  decimal_custo integer DEFAULT 2,
  decimal_venda integer DEFAULT 2,
  tipo_separacao integer DEFAULT 0,
  sub_codigos integer DEFAULT 0,
  replica_informacoes_cadastro smallint DEFAULT 0,
  estoque_negativo integer DEFAULT 0,
  utiliza_estoque_deposito integer DEFAULT 0,
  formato_plano varchar(30) DEFAULT '9.9.99.999',
  controlar_conta_cliente boolean DEFAULT false,
  controlar_conta_funcionario boolean DEFAULT false,
  conta_contabil_fornecedor varchar(20) DEFAULT '',
  conta_contabil_transporte varchar(20) DEFAULT '',
  conta_contabil_cliente varchar(20) DEFAULT '',
  conta_contabil_funcionario varchar(20) DEFAULT '',
  conta_cancelamento bigint DEFAULT 0,
  conta_fechamento_caixa bigint DEFAULT 0,
  conta_caixa_diario bigint DEFAULT 0,
  conta_vista_dre bigint DEFAULT 0,
  conta_prazo_dre bigint DEFAULT 0,
  conta_cmv_dre bigint DEFAULT 0,
  conta_devolucao_dre bigint DEFAULT 0,
  conta_devolucao_compras bigint DEFAULT 0,
  conta_consignacao bigint DEFAULT 0,
  conta_funrural bigint DEFAULT 0,
  conta_estoque bigint DEFAULT 0,
  conta_outras_saidas bigint DEFAULT 0,
  conta_outras_entradas bigint DEFAULT 0,
  conta_compras bigint DEFAULT 0,
  conta_servico_avista bigint DEFAULT 0,
  conta_servico_aprazo bigint DEFAULT 0,
  conta_cliente bigint DEFAULT 0,
  conta_funcionario bigint DEFAULT 0,
  conta_juros_recebidos bigint DEFAULT 0,
  conta_juros_pagos bigint DEFAULT 0,
  conta_desconto_concedido bigint DEFAULT 0,
  conta_desconto_obtido bigint DEFAULT 0,
  conta_fornecedor bigint DEFAULT 0,
  conta_estoque_inicial bigint DEFAULT 0,
  conta_estoque_final bigint DEFAULT 0,
  conta_titulo_receber bigint DEFAULT 0,
  conta_titulo_pagar bigint DEFAULT 0,
  conta_conhecimento_frete bigint DEFAULT 0
);

CREATE TABLE IF NOT EXISTS log_senhas (
  codigo bigserial PRIMARY KEY,
  data date,
  hora varchar(8),
  codigo_usuario bigint,
  nome_usuario varchar(40),
  historico varchar(500),
  tela varchar(100),
  observacoes varchar(500),
  outros varchar(100)
);

-- Products (what the fixed-asset, stock count and kit screens join to) --------------------------
CREATE TABLE IF NOT EXISTS grupo (
  codigo bigint PRIMARY KEY,
  nome varchar(60),
  status integer DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_marca (
  pk_marca bigserial PRIMARY KEY,
  descricao varchar(60)
);

CREATE TABLE IF NOT EXISTS cadastro_unidades (
  codigo bigint PRIMARY KEY,
  unidade varchar(6),
  descricao varchar(40)
);

CREATE TABLE IF NOT EXISTS produto (
  codigo varchar(20) PRIMARY KEY,
  descricao varchar(120),
  tipo varchar(1),
  industria_revenda varchar(1),
  marca varchar(40),
  modelo varchar(40),
  cor varchar(40),
  unidade varchar(6),
  codigo_unidade bigint,
  codificacao_fiscal varchar(10),
  preco_varejo numeric(15,4) DEFAULT 0,
  preco_atacado numeric(15,4) DEFAULT 0,
  custo numeric(15,4) DEFAULT 0,
  custo_medio numeric(15,4) DEFAULT 0,
  codigo_lista_servico integer DEFAULT 0,
  fk_cadastrotributacao bigint DEFAULT 0,
  controlar_rastreabilidade boolean DEFAULT false,
  fracionado integer DEFAULT 0,
  embalagem double precision DEFAULT 0,
  bloqueio_embalagem integer DEFAULT 0,
  locacao_1 varchar(20),
  locacao_2 varchar(20),
  locacao_3 varchar(20),
  fk_marca bigint,
  codigo_grupo bigint,
  inativo integer DEFAULT 0
);

-- Ledger accounts, cost centres and their split ------------------------------------------------
CREATE TABLE IF NOT EXISTS plano_conta (
  conta varchar(20) PRIMARY KEY,
  digito varchar(2),
  nome varchar(80),
  natureza varchar(1),
  conta_reduzida bigint,
  conta_contabilidade varchar(30),
  digito_contabilidade integer DEFAULT 0,
  nome_contabilidade varchar(80),
  natureza_contabilidade varchar(1),
  conta_reduzida_contabilidade integer DEFAULT 0,
  digito_conta_reduzida_contabilidade integer DEFAULT 0,
  tipo_conta varchar(1),
  balancete smallint DEFAULT 0,
  conta_mestre smallint DEFAULT 0,
  inativo smallint DEFAULT 0,
  empresa integer DEFAULT 0,
  natureza_conta_contabilidade varchar(2),
  tipo_contabilidade varchar(1),
  data_contabilidade date,
  nivel_contabilidade integer DEFAULT 0,
  conta_referenciada_rfb varchar(30),
  exige_dados_pessoa boolean DEFAULT false
);

CREATE TABLE IF NOT EXISTS cadastro_centro_custo (
  codigo bigint PRIMARY KEY,
  descricao varchar(60),
  padrao smallint DEFAULT 0,
  empresa integer DEFAULT 0,
  data_cadastro date,
  data_alteracao date
);

CREATE TABLE IF NOT EXISTS tb_esquema_centro_custo (
  pk_esquema_centro_custo bigserial PRIMARY KEY,
  fk_conta_contabil varchar(20),
  fk_centro_custo bigint,
  fk_empresa bigint,
  proporcao double precision DEFAULT 0
);

-- What a ledger account may not be deleted from (MapeadorContaContabil looks the account up in
-- each).
CREATE TABLE IF NOT EXISTS contas_apagar (numero_da_conta varchar(20));
CREATE TABLE IF NOT EXISTS contas_pagas (numero_da_conta varchar(20));
CREATE TABLE IF NOT EXISTS movimento_caixa (numero_da_conta varchar(20));
CREATE TABLE IF NOT EXISTS movimento_caixa_geral (numero_da_conta varchar(20));
CREATE TABLE IF NOT EXISTS fornecedor (
  codigo bigint PRIMARY KEY,
  nome varchar(80),
  razao_social varchar(80),
  nome_fantasia varchar(80),
  cgc varchar(20),
  endereco varchar(80),
  bairro varchar(60),
  cidade varchar(60),
  uf varchar(2),
  cep varchar(10),
  telefone varchar(20),
  email varchar(80),
  conta_contabil varchar(20),
  fk_condicaopagamento bigint
);
CREATE TABLE IF NOT EXISTS transportadora (codigo bigint PRIMARY KEY, nome varchar(80), conta_contabil bigint);
CREATE TABLE IF NOT EXISTS tipo_documento (codigo bigint PRIMARY KEY, descricao varchar(60), conta varchar(20));

-- Fixed assets --------------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS tb_utilizacao_bem (
  pk_utilizacao_bem bigserial PRIMARY KEY,
  descricao varchar(100),
  vida_util integer DEFAULT 0,
  fk_centro_custo bigint
);

CREATE TABLE IF NOT EXISTS tb_bem_imobilizado (
  pk_bem_imobilizado bigserial PRIMARY KEY,
  tipo_mercadoria smallint DEFAULT 0,
  fk_produto varchar(20),
  fk_conta_contabil bigint,
  fk_bem_principal bigint DEFAULT 0,
  fk_utilizacao_bem bigint DEFAULT 0
);

-- Result structures (DRE) ----------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS tb_estrutura_resultados (
  pk_estrutura_resultados bigserial PRIMARY KEY,
  descricao varchar(100)
);

CREATE TABLE IF NOT EXISTS tb_grupo_resultados (
  pk_grupo_resultados bigserial PRIMARY KEY,
  descricao varchar(100),
  descricao_totalizador varchar(100),
  fk_grupo_pai bigint DEFAULT 0,
  fk_estrutura_resultados bigint,
  nivel integer DEFAULT 0,
  analitico boolean DEFAULT false
);

CREATE TABLE IF NOT EXISTS tb_grupo_resultado_conta_contabil (
  pk_grupo_resultado_conta_contabil bigserial PRIMARY KEY,
  fk_grupo_resultados bigint,
  conta_contabil varchar(20),
  digito_conta varchar(2),
  padrao_grupo boolean DEFAULT false
);

-- Sales targets and their seasonality ----------------------------------------------------------
CREATE TABLE IF NOT EXISTS tb_sazonalidade_metas (
  pk_sazonalidade_metas bigserial PRIMARY KEY,
  tipo smallint DEFAULT 0,
  descricao varchar(100)
);

CREATE TABLE IF NOT EXISTS tb_meta_vendas (
  pk_meta_vendas bigserial PRIMARY KEY,
  fk_sazonalidade_metas bigint,
  tipo smallint DEFAULT 0,
  descricao varchar(100),
  razao smallint DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_meta_vendas_item (
  pk_meta_vendas_item bigserial PRIMARY KEY,
  fk_meta_vendas bigint,
  fk_funcionario bigint,
  valor double precision DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_meta_vendas_produto (
  pk_meta_vendas_produto bigserial PRIMARY KEY,
  fk_meta_vendas_item bigint,
  fk_produto varchar(20),
  valor double precision DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_meta_vendas_fornecedor (
  pk_meta_vendas_fornecedor bigserial PRIMARY KEY,
  fk_meta_vendas_item bigint,
  fk_fornecedor bigint,
  valor double precision DEFAULT 0
);

-- Print settings -------------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS tb_configuracao_impressao (
  pk_configuracao_impressao bigserial PRIMARY KEY,
  impressora varchar(100),
  margem_esquerda double precision DEFAULT 0,
  margem_direita double precision DEFAULT 0,
  largura_papel double precision DEFAULT 0,
  tamanho_fonte_itens double precision DEFAULT 0,
  formatar_fracionados boolean DEFAULT false,
  utilizar_formato_fracionado_padrao boolean DEFAULT false
);

-- Stock, stock locations and traceability (Balanço, Manutenção de Kit, Movimento Grade) --------
ALTER TABLE produto ADD COLUMN IF NOT EXISTS bloqueia_movimentacao integer DEFAULT 0;
ALTER TABLE produto ADD COLUMN IF NOT EXISTS utiliza_grade integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS estoque (
  codigo_do_produto varchar(20) PRIMARY KEY,
  quantidade double precision DEFAULT 0,
  producao double precision DEFAULT 0,
  qtde_transito double precision DEFAULT 0,
  qtde_excesso_falta double precision DEFAULT 0,
  qtde_reservada double precision DEFAULT 0
);

CREATE TABLE IF NOT EXISTS conserta_estoque (
  pk_conserta_estoque bigserial PRIMARY KEY,
  codigo varchar(20),
  descricao varchar(120),
  marca varchar(40),
  quantidade_anterior double precision,
  quantidade_atual double precision,
  quantidade double precision,
  motivo varchar(100),
  motivo_relatorio varchar(100),
  data_emissao date,
  horario varchar(8),
  responsavel varchar(40),
  custo double precision DEFAULT 0,
  data timestamp
);

CREATE TABLE IF NOT EXISTS codigo_barras (
  codigo varchar(20),
  codigo_barras varchar(30)
);

CREATE TABLE IF NOT EXISTS kit (
  codigo_referente varchar(20),
  codigo_produto varchar(20),
  quantidade_produto double precision DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_endereco_estoque (
  pk_endereco_estoque bigserial PRIMARY KEY,
  descricao varchar(60),
  permitir_entrada boolean DEFAULT true,
  permitir_saida boolean DEFAULT true,
  permitir_outras boolean DEFAULT true
);

CREATE TABLE IF NOT EXISTS tb_endereco_estoque_saldo (
  fk_endereco_estoque bigint,
  fk_produto varchar(20),
  quantidade double precision DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_rastreabilidade (
  pk_rastreabilidade bigint PRIMARY KEY,
  identificador varchar(30),
  fk_produto varchar(20),
  descricao varchar(100),
  quantidade_inicial double precision DEFAULT 0,
  quantidade_atual double precision DEFAULT 0,
  data_entrada date
);

CREATE TABLE IF NOT EXISTS tb_endereco_estoque_rastreabilidade (
  fk_endereco_estoque bigint,
  fk_rastreabilidade varchar(30)
);

-- Stock counts: a count (balanço) has countings, each counting has items, and an item may be
-- split by location and by traceability lot.
CREATE TABLE IF NOT EXISTS tb_balanco (
  pk_id bigserial PRIMARY KEY,
  descricao varchar(100),
  fk_responsavel bigint,
  data_inicio date,
  status integer DEFAULT 0,
  data_conclusao date,
  zerar_produtos_nao_contados boolean DEFAULT false,
  tipo_saldo integer DEFAULT 0,
  forma_balanco integer DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_balanco_contagem (
  pk_id bigserial PRIMARY KEY,
  fk_balanco bigint,
  descricao varchar(100),
  fk_responsavel bigint,
  influencia_saldo integer DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_balanco_contagem_item (
  pk_id bigserial PRIMARY KEY,
  fk_contagem bigint,
  fk_produto varchar(20),
  estoque_anterior double precision DEFAULT 0,
  quantidade_balanco numeric DEFAULT 0,
  status integer DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_balanco_contagem_item_end_estoque (
  pk_id bigserial PRIMARY KEY,
  fk_item_contagem bigint,
  fk_endereco_estoque bigint,
  quantidade double precision DEFAULT 0,
  quantidade_anterior double precision DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_balanco_contagem_item_rastreabilidade (
  pk_id bigserial PRIMARY KEY,
  fk_item_contagem bigint,
  fk_rastreabilidade varchar(30),
  quantidade_atual double precision DEFAULT 0,
  quantidade_balanco double precision DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_balanco_contagem_item_endest_rast (
  fk_contagem_endestoque bigint,
  fk_contagem_rastreabilidade bigint
);

CREATE TABLE IF NOT EXISTS tb_balanco_log (
  pk_id bigserial PRIMARY KEY,
  fk_balanco bigint,
  identificador varchar(30),
  codigo_erro integer DEFAULT 0,
  descricao varchar(200),
  status boolean,
  produto varchar(20)
);

CREATE TABLE IF NOT EXISTS tb_balanco_itens_nao_contados (
  pk_id bigserial PRIMARY KEY,
  fk_balanco bigint,
  fk_produto varchar(20),
  quantidade_anterior double precision DEFAULT 0
);

-- Size/colour grid of a product (Movimento Grade).
CREATE TABLE IF NOT EXISTS cadastro_cores (codigo bigint PRIMARY KEY, descricao varchar(40));
CREATE TABLE IF NOT EXISTS cadastro_caixas (codigo bigint PRIMARY KEY, descricao varchar(40));
CREATE TABLE IF NOT EXISTS cadastro_fabricante (codigo bigint PRIMARY KEY, nome_fabricante varchar(80));
CREATE TABLE IF NOT EXISTS cad_grade (grade_id bigint PRIMARY KEY, grade_descricao varchar(40));
CREATE TABLE IF NOT EXISTS movimento_grade (
  codigo bigint PRIMARY KEY,
  movg_cadg_id bigint,
  movg_tamanho varchar(10)
);
CREATE TABLE IF NOT EXISTS cadastro_caracteristica (
  codigo bigint PRIMARY KEY,
  codigo_produto varchar(20),
  codigo_caixa bigint,
  codigo_fornecedor bigint,
  codigo_fabricante bigint
);
CREATE TABLE IF NOT EXISTS cadastro_tamanhocaracteristica (
  id_cadtamanhocaracteristica bigint PRIMARY KEY,
  codigo_caract bigint,
  codigo_cores bigint,
  codigo_tamanho bigint
);
CREATE TABLE IF NOT EXISTS estoque_tamanho (
  id_cadtamanhocaracteristica bigint PRIMARY KEY,
  quantidade double precision DEFAULT 0
);
CREATE TABLE IF NOT EXISTS movimento_entrada_saida_grade (
  id_moventsaidagrade bigint,
  id_cadtamanhocaracteristica bigint,
  quantidade double precision DEFAULT 0,
  status varchar(1),
  seq_saida bigint,
  seq_devolucao bigint,
  seq_entrada bigint,
  empresa bigint,
  seq_orcamento bigint,
  id_consertaestoque bigint,
  fk_apontamento_produto bigint,
  PRIMARY KEY (id_moventsaidagrade, id_cadtamanhocaracteristica)
);

-- Seed: the company the start logs into, its city, the developer user and its parameters row.
-- The start sets only the company's CodigoVb6 ("33", which names the connection), so the company
-- in the session keeps Codigo 0: the rows below are keyed 0 for the mappers to find them.
INSERT INTO cadastro_cidades (codigo, cidade, estado, codigo_municipio) VALUES (1, 'GOIANIA', 'GO', '5208707')
  ON CONFLICT DO NOTHING;
INSERT INTO empresas (codigo, nome, fantasia, cgc, cod_cidade, central, sequencia_central)
  VALUES (0, 'EMPRESA TESTE', 'EMPRESA TESTE', '00000000000191', 1, 0, 0) ON CONFLICT DO NOTHING;
INSERT INTO empresa_adicional (id_empresa) VALUES (0) ON CONFLICT DO NOTHING;
INSERT INTO usuario (codigo, nome, senha, empresa, tipo_de_acesso, inativo)
  VALUES (1, 'DESENVOLVEDOR', '1', 0, '0', 0) ON CONFLICT DO NOTHING;
INSERT INTO dados_impressora (fk_empresa) VALUES (0) ON CONFLICT DO NOTHING;
INSERT INTO cadastro_unidades (codigo, unidade, descricao) VALUES (1, 'UN', 'UNIDADE')
  ON CONFLICT DO NOTHING;
INSERT INTO produto (codigo, descricao, unidade, codigo_unidade) VALUES ('7507', 'produto teste', 'UN', 1)
  ON CONFLICT DO NOTHING;
INSERT INTO estoque (codigo_do_produto, quantidade) VALUES ('7507', 0) ON CONFLICT DO NOTHING;
INSERT INTO cadastro_centro_custo (codigo, descricao, padrao, empresa) VALUES (1, 'GERAL', 1, 0)
  ON CONFLICT DO NOTHING;
INSERT INTO tb_sazonalidade_metas (pk_sazonalidade_metas, tipo, descricao) VALUES (1, 30, 'MENSAL')
  ON CONFLICT DO NOTHING;
DO $$ BEGIN
  PERFORM setval('tb_sazonalidade_metas_pk_sazonalidade_metas_seq',
    (SELECT max(pk_sazonalidade_metas) FROM tb_sazonalidade_metas));
END $$;

-- Columns that the NeoGrid export of 004 (MapeadorIntegracaoNeoGrid) reads from the tables above;
-- 004's own schema loads before this file, so they are added here.
ALTER TABLE produto ADD COLUMN IF NOT EXISTS codigo_barras varchar(20);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS subcodigo varchar(20);
ALTER TABLE fornecedor ADD COLUMN IF NOT EXISTS cgc varchar(20);
ALTER TABLE empresas ADD COLUMN IF NOT EXISTS serie varchar(5);
ALTER TABLE empresas ADD COLUMN IF NOT EXISTS estado varchar(2);

-- Balanço (010 TelaBalanco): counting a product reprocesses its stock from its movements (013's
-- MapeadorProcessamentoEstoque.ProcessaEstoqueBalanco) and looks for its open movements
-- (MapeadorDadosContagem.ObterMovimentacaoProduto). The columns those read; a movement table
-- that a later part creates starts here with the same first columns.
ALTER TABLE produto ADD COLUMN IF NOT EXISTS custo_anterior numeric(15,4),
  ADD COLUMN IF NOT EXISTS custo_medio_anterior numeric(15,4), ADD COLUMN IF NOT EXISTS ultimo_precocompra numeric(15,4),
  ADD COLUMN IF NOT EXISTS servico_produto varchar(10);
ALTER TABLE estoque ADD COLUMN IF NOT EXISTS empresa bigint DEFAULT 0;
ALTER TABLE movimento_orcamento ADD COLUMN IF NOT EXISTS numero_pedido bigint,
  ADD COLUMN IF NOT EXISTS nome_do_produto varchar(120);
CREATE TABLE IF NOT EXISTS movimento_industria (codigo_produto varchar(20), codigo_mp varchar(20));
ALTER TABLE movimento_industria ADD COLUMN IF NOT EXISTS empresa bigint, ADD COLUMN IF NOT EXISTS numero_pedido bigint,
  ADD COLUMN IF NOT EXISTS nome_cliente varchar(100), ADD COLUMN IF NOT EXISTS quantidade numeric(15,4);
CREATE TABLE IF NOT EXISTS movimento_cabecalho_servicos (numero_servico bigint, data_abertura date);
ALTER TABLE movimento_cabecalho_servicos ADD COLUMN IF NOT EXISTS empresa bigint, ADD COLUMN IF NOT EXISTS status varchar(2);
CREATE TABLE IF NOT EXISTS movimento_ordem_servicos (numero_servico bigint, cod_item varchar(20));
ALTER TABLE movimento_ordem_servicos ADD COLUMN IF NOT EXISTS empresa bigint, ADD COLUMN IF NOT EXISTS quantidade numeric(15,4),
  ADD COLUMN IF NOT EXISTS nome_item varchar(120), ADD COLUMN IF NOT EXISTS data date;
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_entrada_tmp (codigo_do_produto varchar(20), nome_do_produto varchar(120),
  quantidade numeric(15,4), numero bigint, data_de_entrada date);
-- Production orders (chão de fábrica): a pointing (apontamento) of an order moves its products.
CREATE TABLE IF NOT EXISTS tb_chf_ordem_producao (pk_id bigint PRIMARY KEY);
CREATE TABLE IF NOT EXISTS tb_chf_apontamento (pk_id bigint PRIMARY KEY, fk_ordemproducao bigint, data_apontamento date);
CREATE TABLE IF NOT EXISTS tb_chf_apontamento_produto (pk_id bigint PRIMARY KEY, fk_apontamento bigint,
  fk_produto varchar(20), quantidade numeric(15,4), status_operacao integer);
CREATE TABLE IF NOT EXISTS tb_chf_apontamento_materia_prima (fk_apontamentoproduto bigint);
CREATE TABLE IF NOT EXISTS tb_chf_apontamento_produto_intermediario (fk_apontamentoproduto bigint);
CREATE TABLE IF NOT EXISTS tb_chf_apontamento_refugo (fk_apontamentoproduto bigint);
CREATE TABLE IF NOT EXISTS tb_chf_apontamento_produto_acabado (fk_apontamentoproduto bigint);

-- Stock addresses, read and written when dados_impressora.utiliza_estoque_deposito = 1:
-- two addresses with the seeded products' balances in them (Balanço por endereço), and the tables
-- a balance closed by address writes (MapeadorMovimentoEnderecoEstoque.InserirAcertoEndereco).
ALTER TABLE tb_endereco_estoque_saldo ADD COLUMN IF NOT EXISTS pk_endereco_estoque_saldo bigserial;
ALTER TABLE tb_endereco_estoque_saldo ADD COLUMN IF NOT EXISTS fk_empresa bigint;
CREATE TABLE IF NOT EXISTS tb_acerto_endereco_estoque (
  pk_acerto_endereco_estoque bigserial PRIMARY KEY,
  data_hora timestamp,
  fk_empresa bigint,
  fk_produto varchar(20),
  fk_endereco_estoque bigint,
  quantidade double precision
);
CREATE TABLE IF NOT EXISTS tb_movimento_endereco_estoque (
  pk_movimento_endereco_estoque bigserial PRIMARY KEY,
  fk_empresa bigint,
  fk_produto varchar(20),
  fk_endereco_estoque bigint,
  fk_acerto_endereco_estoque bigint,
  tipo_movimentacao varchar(2)
);
CREATE TABLE IF NOT EXISTS tb_movimento_endereco_estoque_quantidade (
  fk_movimento_endereco_estoque bigint,
  quantidade double precision
);
INSERT INTO tb_endereco_estoque (pk_endereco_estoque, descricao) VALUES (1, 'DEPOSITO 1'), (2, 'DEPOSITO 2')
  ON CONFLICT DO NOTHING;
DO $$ BEGIN
  PERFORM setval('tb_endereco_estoque_pk_endereco_estoque_seq', (SELECT max(pk_endereco_estoque) FROM tb_endereco_estoque));
END $$;
INSERT INTO tb_endereco_estoque_saldo (fk_empresa, fk_endereco_estoque, fk_produto, quantidade)
  SELECT 0, e, p, 0 FROM (VALUES (1, '7507'), (1, '7508'), (2, '7508')) AS s(e, p)
  WHERE NOT EXISTS (SELECT 1 FROM tb_endereco_estoque_saldo WHERE fk_endereco_estoque = e AND fk_produto = p);

-- Movements of a traceability lot and their documents (MapeadorMovimentoRastreabilidade), written
-- when the closing of a balance corrects a counted lot.
CREATE TABLE IF NOT EXISTS tb_rastreabilidade_movimento (
  pk_rastreabilidade_movimento bigserial PRIMARY KEY,
  fk_rastreabilidade bigint,
  quantidade numeric,
  data_movimento date
);
CREATE TABLE IF NOT EXISTS tb_rastreabilidade_movimento_documento (
  tipo_movimentacao varchar(2),
  fk_rastreabilidade_movimento bigint,
  fk_empresa bigint,
  fk_item_saida bigint,
  fk_item_entrada bigint,
  fk_item_devolvida bigint,
  fk_item_cancelada bigint,
  fk_item_orcamento bigint,
  fk_apontamento_produto bigint
);

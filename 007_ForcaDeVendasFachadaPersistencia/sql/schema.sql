-- ForcaDeVendas persistence (007): the middleware's own tables that the mappers behind the six
-- screens of ApresentadorTela read and write (settings, devices, teams, no-sale reasons, visit
-- schedule, seller definitions and their lists, price lists), named as in the mappers' SQL, with
-- the plainest seed data those screens need. Idempotent: loaded again by .ci/db without dropping.
-- The ERP tables these mappers also read (funcionario, cliente, condicao_pagamento, produto,
-- cadastro_modulos) load after GalraRex's schema, in
-- 013_GalraRexFachadaPersistencia/sql/tabelas_forcadevendas.sql, since this file loads first.
SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS tb_configuracao_mbl (
  pk_configuracao_mbl bigserial PRIMARY KEY,
  fk_empresa bigint,
  intervalo_sincronizacao integer DEFAULT 0,
  data_criacao timestamp,
  data_alteracao timestamp,
  intervalo_movimentacao integer DEFAULT 0,
  exportacao_automatica boolean DEFAULT false,
  duplicar_itens smallint DEFAULT 0,
  utiliza_lista_preco boolean DEFAULT false,
  utiliza_endereco_estoque boolean DEFAULT false,
  importar_direto_faturamento boolean DEFAULT false,
  estoque_negativo boolean DEFAULT false,
  permitir_vendas_consumidor_final boolean DEFAULT false,
  atualiza_estoque_automatico boolean DEFAULT false,
  produto_com_estoque boolean DEFAULT false,
  periodo_movimentacoes integer DEFAULT 60,
  utilizar_varios_usuarios boolean DEFAULT false
);

CREATE TABLE IF NOT EXISTS tb_aparelho_mbl (
  pk_aparelho_mbl bigserial PRIMARY KEY,
  descricao varchar(100),
  chave_autenticacao varchar(50),
  modelo varchar(100),
  fk_configuracao bigint,
  status boolean DEFAULT false
);

CREATE TABLE IF NOT EXISTS tb_equipe_mbl (
  pk_equipe_mbl bigserial PRIMARY KEY,
  fk_empresa bigint,
  nome_equipe varchar(50),
  descricao varchar(100),
  fk_lider bigint
);

CREATE TABLE IF NOT EXISTS tb_vendedor_equipe_mbl (
  fk_vendedor bigint,
  fk_equipe bigint
);

CREATE TABLE IF NOT EXISTS tb_motivo_naovenda_mbl (
  pk_motivo_naovenda_mbl bigserial PRIMARY KEY,
  descricao varchar(100)
);

CREATE TABLE IF NOT EXISTS tb_agenda_visita_mbl (
  pk_agenda_visita_mbl bigserial PRIMARY KEY,
  fk_vendedor bigint,
  fk_empresa bigint,
  fk_cliente bigint,
  observacao varchar(500),
  tipo_integracao smallint,
  descricao varchar(100),
  data_hora_agendada timestamp,
  data_hora_visita timestamp,
  id_mobilidade bigint
);

CREATE TABLE IF NOT EXISTS tb_definicao_vendedor_mbl (
  pk_definicao_vendedor_mbl bigserial PRIMARY KEY,
  fk_vendedor bigint,
  utiliza_estoque boolean DEFAULT false,
  visualiza_preco_custo boolean DEFAULT false,
  visualiza_todos_clientes boolean DEFAULT false,
  visualiza_titulos_pendentes boolean DEFAULT false,
  utiliza_limite_inferior_preco boolean DEFAULT false,
  obtenha_todos_produtos boolean DEFAULT false,
  obtenha_todas_condicoes boolean DEFAULT false,
  login varchar(50),
  senha varchar(200),
  inativo boolean DEFAULT false,
  obtenha_todas_listas_precos boolean DEFAULT false,
  definicao_padrao boolean DEFAULT false,
  obtenha_todos_endereco_estoque boolean DEFAULT false
);

CREATE TABLE IF NOT EXISTS tb_lista_preco_vendedor_mbl (fk_lista_preco bigint, fk_vendedor bigint);
CREATE TABLE IF NOT EXISTS tb_condicao_pagamento_vendedor_mbl (fk_condicao_pagamento bigint, fk_vendedor bigint);
CREATE TABLE IF NOT EXISTS tb_produto_vendedor_mbl (fk_produto varchar(20), fk_vendedor bigint);
CREATE TABLE IF NOT EXISTS tb_endereco_estoque_vendedor_mbl (fk_endereco_estoque bigint, fk_vendedor bigint);

CREATE TABLE IF NOT EXISTS tb_lista_precos (
  pk_lista_precos bigserial PRIMARY KEY,
  nom_lista_precos varchar(60),
  des_observacao varchar(200)
);

-- Seed: the settings of company 1 (the seller definition reads them) and one price list.
INSERT INTO tb_configuracao_mbl (fk_empresa, data_criacao, data_alteracao)
  SELECT 1, current_timestamp, current_timestamp
  WHERE NOT EXISTS (SELECT 1 FROM tb_configuracao_mbl WHERE fk_empresa = 1);
INSERT INTO tb_lista_precos (pk_lista_precos, nom_lista_precos, des_observacao)
  VALUES (1, 'LISTA PADRÃO', 'LISTA PADRÃO') ON CONFLICT DO NOTHING;
DO $$ BEGIN PERFORM setval('tb_lista_precos_pk_lista_precos_seq', (SELECT max(pk_lista_precos) FROM tb_lista_precos)); END $$;

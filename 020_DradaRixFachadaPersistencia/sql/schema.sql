-- DradaRix persistence (020): the replication tables that every executed command and every
-- registration reaches through MapeadorReplicacao, and the user permissions table. The company,
-- user and city tables it shares with GalraRex are defined in 013's schema. Idempotent.
SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS replicacao (
  codigo bigserial PRIMARY KEY,
  empresa bigint,
  descricao text,
  status varchar(1),
  time timestamp
);

CREATE TABLE IF NOT EXISTS replicacao_cadastros (
  codigo bigserial PRIMARY KEY,
  empresa bigint,
  descricao text,
  status varchar(1),
  tempo timestamp
);

CREATE TABLE IF NOT EXISTS replicacao_libera_cadastro (
  nome varchar(60) PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS menu (
  usuario bigint,
  nome varchar(100),
  status integer DEFAULT 0
);

-- Seed: user 1 (DESENVOLVEDOR, password 1) may authorize closing a balance, closing it with
-- differences and unblocking its products; user 2 (USUARIO, password 1) may not.
INSERT INTO usuario (codigo, nome, senha, empresa, tipo_de_acesso, inativo)
  VALUES (2, 'USUARIO', '1', 0, '0', 0) ON CONFLICT DO NOTHING;
INSERT INTO menu (usuario, nome, status)
  SELECT 1, p.nome, 1 FROM (VALUES ('Autoriza Fechamento de Balanço'), ('Autoriza Fechamento de Balanço Divergente'),
    ('Autoriza Desbloquear Produto no Balanço')) AS p(nome)
  WHERE NOT EXISTS (SELECT 1 FROM menu m WHERE m.usuario = 1 AND m.nome = p.nome);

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

-- DradaRix persons (020 maps them; written for the JalreDex screens that register patients,
-- prescribers, laboratories and technical managers): the columns MapeadorPessoa, MapeadorEndereco
-- and MapeadorTelefone read and write. Idempotent.
SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS pessoa (
  codigo bigserial PRIMARY KEY,
  nome varchar(100),
  datanascimento date,
  email varchar(100),
  tipopessoa smallint
);

CREATE TABLE IF NOT EXISTS pessoafisica (
  codigo bigint PRIMARY KEY,
  sexo smallint,
  cpf varchar(11)
);

CREATE TABLE IF NOT EXISTS pessoajuridica (
  codigo bigint PRIMARY KEY,
  nomefantasia varchar(100),
  cnpj varchar(14)
);

CREATE TABLE IF NOT EXISTS pais (codigo bigint PRIMARY KEY, descricao varchar(60));
CREATE TABLE IF NOT EXISTS estado (codigo bigint PRIMARY KEY, descricao varchar(60), sigla varchar(2), codigopais bigint);
CREATE TABLE IF NOT EXISTS cidade (codigo bigint PRIMARY KEY, descricao varchar(60), codigoestado bigint);
CREATE TABLE IF NOT EXISTS bairro (codigo bigint PRIMARY KEY, descricao varchar(60), codigocidade bigint);

CREATE TABLE IF NOT EXISTS endereco (
  codigo bigserial PRIMARY KEY,
  cep varchar(8),
  numero integer,
  complemento varchar(60),
  codigobairro bigint,
  logradouro varchar(100),
  tipo smallint
);

CREATE TABLE IF NOT EXISTS enderecopessoa (codigoendereco bigint, codigopessoa bigint);

CREATE TABLE IF NOT EXISTS telefone (
  codigo bigserial PRIMARY KEY,
  ddd varchar(3),
  prefixo varchar(5),
  sufixo varchar(4),
  tipo smallint
);

CREATE TABLE IF NOT EXISTS telefonepessoa (codigotelefone bigint, codigopessoa bigint);

-- Seed: the place of the addresses below.
INSERT INTO pais (codigo, descricao) VALUES (1, 'BRASIL') ON CONFLICT DO NOTHING;
INSERT INTO estado (codigo, descricao, sigla, codigopais) VALUES (1, 'GOIÁS', 'GO', 1) ON CONFLICT DO NOTHING;
INSERT INTO cidade (codigo, descricao, codigoestado) VALUES (1, 'GOIÂNIA', 1) ON CONFLICT DO NOTHING;
INSERT INTO bairro (codigo, descricao, codigocidade) VALUES (1, 'SETOR CENTRAL', 1) ON CONFLICT DO NOTHING;

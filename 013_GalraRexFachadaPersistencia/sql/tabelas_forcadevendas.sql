-- ForcaDeVendas (007): the ERP tables its mappers read, created here only if missing and given
-- the columns those mappers use if missing, with the plainest rows its screens need (a seller, a
-- customer, a payment term). It sits in GalraRex's folder because 007's own file loads before
-- GalraRex's schema, which defines some of these tables in full. Seed keys start at 7001.
-- cadastro_modulos holds the licences; no licence row is seeded.
SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS funcionario (codigo bigint PRIMARY KEY);
ALTER TABLE funcionario ADD COLUMN IF NOT EXISTS nome varchar(60);
ALTER TABLE funcionario ADD COLUMN IF NOT EXISTS desc_varejo numeric(15,2) DEFAULT 0;
ALTER TABLE funcionario ADD COLUMN IF NOT EXISTS categoria varchar(2);
ALTER TABLE funcionario ADD COLUMN IF NOT EXISTS inativo integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS cliente (codigo bigint PRIMARY KEY);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS razao_social varchar(100);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS nome_fantasia varchar(100);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS cgc varchar(18);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS codigo_grupo_cliente bigint;
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS nome_grupo_cliente varchar(60);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS cidade varchar(60);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS empresa bigint; -- GalraRex's MapeadorClienteLegado filters by company

CREATE TABLE IF NOT EXISTS condicao_pagamento (codigo integer PRIMARY KEY);
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS descricao varchar(60);
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS inativo integer DEFAULT 0;

CREATE TABLE IF NOT EXISTS produto (codigo varchar(20) PRIMARY KEY);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS descricao varchar(120);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS subcodigo bigint;
ALTER TABLE produto ADD COLUMN IF NOT EXISTS codigo_barras varchar(30);
CREATE TABLE IF NOT EXISTS codigo_barras (codigo varchar(20), codigo_barras varchar(30));

CREATE TABLE IF NOT EXISTS cadastro_modulos (codigo_modulo varchar(1) PRIMARY KEY);
ALTER TABLE cadastro_modulos ADD COLUMN IF NOT EXISTS quantidade_licencas integer DEFAULT 0;

INSERT INTO funcionario (codigo, nome, desc_varejo, categoria, inativo)
  VALUES (7001, 'VENDEDOR FORCA DE VENDAS', 0, '2', 0) ON CONFLICT DO NOTHING;
INSERT INTO cliente (codigo, razao_social, nome_fantasia, cgc, cidade)
  VALUES (7001, 'CLIENTE FORCA DE VENDAS', 'CLIENTE FV', '00000000000272', 'GOIANIA') ON CONFLICT DO NOTHING;
INSERT INTO condicao_pagamento (codigo, descricao, inativo) VALUES (7001, 'A VISTA', 0) ON CONFLICT DO NOTHING;

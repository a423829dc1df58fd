-- BRIREVAN (032): tables and columns its mappers read (suppliers, product groups, products,
-- customers, payment terms, outgoing invoices) and the plainest rows that let the sell-out and
-- indirect-customer files be generated. The tables are shared with other parts: each is created
-- here only if missing, and the columns these mappers use are added if missing.
-- Seed keys start at 90000 so they do not collide with other parts' rows.
SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS fornecedor (codigo integer PRIMARY KEY);
ALTER TABLE fornecedor ADD COLUMN IF NOT EXISTS razao_social varchar(100);

CREATE TABLE IF NOT EXISTS grupo (codigo varchar(10) PRIMARY KEY);
ALTER TABLE grupo ADD COLUMN IF NOT EXISTS nome varchar(60);
ALTER TABLE grupo ADD COLUMN IF NOT EXISTS status integer;

CREATE TABLE IF NOT EXISTS produto (codigo varchar(20) PRIMARY KEY);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS servico_produto varchar(1);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS descricao varchar(100);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS preco_varejo numeric(15,4);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS codigo_grupo varchar(10);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS codigo_fornecedor integer;

CREATE TABLE IF NOT EXISTS fornecedor_produtos (codigo_fornecedor integer, codigo_produto varchar(20));
ALTER TABLE fornecedor_produtos ADD COLUMN IF NOT EXISTS codfornecedor varchar(20);

CREATE TABLE IF NOT EXISTS cliente (codigo bigint PRIMARY KEY);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS razao_social varchar(100);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS cgc varchar(18);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS endereco varchar(100);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS bairro varchar(60);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS cep varchar(9);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS cidade varchar(60);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS uf varchar(2);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS data_cadastro date;
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS data_alteracao date;
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS nome_grupo_cliente varchar(60);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS inativo integer;
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS email varchar(100);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS contatos varchar(60);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS telefone varchar(20);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS fax varchar(20);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS endereco_cobranca varchar(100);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS endereco_pai varchar(100);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS endereco_trabalho varchar(100);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS desconto_duplicatas numeric(15,2);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS codigo_vendedor integer;
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS nome_vendedor varchar(60);
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS codigo_rota integer;
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS nome_rota varchar(60);

CREATE TABLE IF NOT EXISTS condicao_pagamento (codigo integer PRIMARY KEY);
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_1 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_2 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_3 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_4 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_5 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_6 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_7 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_8 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_9 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_10 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_11 integer;
ALTER TABLE condicao_pagamento ADD COLUMN IF NOT EXISTS parcela_12 integer;

CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_saida (sequencia integer PRIMARY KEY);
ALTER TABLE movimento_cabecalho_nota_fiscal_saida ADD COLUMN IF NOT EXISTS codigo_do_cliente bigint;
ALTER TABLE movimento_cabecalho_nota_fiscal_saida ADD COLUMN IF NOT EXISTS forma_pagamento integer;
ALTER TABLE movimento_cabecalho_nota_fiscal_saida ADD COLUMN IF NOT EXISTS numero_nf integer;
ALTER TABLE movimento_cabecalho_nota_fiscal_saida ADD COLUMN IF NOT EXISTS numero_do_cupom integer;
ALTER TABLE movimento_cabecalho_nota_fiscal_saida ADD COLUMN IF NOT EXISTS data_de_emissao date;
ALTER TABLE movimento_cabecalho_nota_fiscal_saida ADD COLUMN IF NOT EXISTS nome_do_vendedor varchar(60);

CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_saida (sequencia integer, codigo_do_produto varchar(20));
ALTER TABLE movimento_nota_fiscal_saida ADD COLUMN IF NOT EXISTS quantidade numeric(15,4);
ALTER TABLE movimento_nota_fiscal_saida ADD COLUMN IF NOT EXISTS unidade varchar(6);
ALTER TABLE movimento_nota_fiscal_saida ADD COLUMN IF NOT EXISTS valor_total numeric(15,2);
ALTER TABLE movimento_nota_fiscal_saida ADD COLUMN IF NOT EXISTS preco_custo numeric(15,4);

-- Seed: one supplier with two products in one group, one customer with a 30/60-day term, and
-- one invoice (December 2016) selling both products to that customer.
INSERT INTO fornecedor (codigo, razao_social) VALUES (90001, 'Distribuidora Central Ltda')
  ON CONFLICT DO NOTHING;
INSERT INTO grupo (codigo, nome, status) VALUES ('90001', 'Sorvetes', 1) ON CONFLICT DO NOTHING;
INSERT INTO produto (codigo, servico_produto, descricao, preco_varejo, codigo_grupo, codigo_fornecedor) VALUES
  ('90001', 'P', 'Picolé de Limão', 2.5000, '90001', 90001),
  ('90002', 'P', 'Sorvete de Creme 2L', 19.9000, '90001', 90001)
  ON CONFLICT DO NOTHING;
INSERT INTO fornecedor_produtos (codigo_fornecedor, codigo_produto, codfornecedor)
  SELECT 90001, v.produto, v.codfornecedor FROM (VALUES ('90001', 'MAT-001'), ('90002', 'MAT-002')) AS v(produto, codfornecedor)
  WHERE NOT EXISTS (SELECT 1 FROM fornecedor_produtos f WHERE f.codigo_produto = v.produto AND f.codigo_fornecedor = 90001);
INSERT INTO condicao_pagamento (codigo, parcela_1, parcela_2, parcela_3, parcela_4, parcela_5, parcela_6,
  parcela_7, parcela_8, parcela_9, parcela_10, parcela_11, parcela_12)
  VALUES (90001, 30, 60, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0) ON CONFLICT DO NOTHING;
INSERT INTO cliente (codigo, razao_social, cgc, endereco, bairro, cep, cidade, uf, data_cadastro, data_alteracao,
  nome_grupo_cliente, inativo, email, contatos, telefone, fax, endereco_cobranca, endereco_pai, endereco_trabalho,
  desconto_duplicatas, codigo_vendedor, nome_vendedor, codigo_rota, nome_rota)
  VALUES (90001, 'Mercado Bom Preço', '12345678000190', 'Rua das Flores, 10', 'Centro', '01001-000', 'São Paulo', 'SP',
  '2016-12-01', '2016-12-01', 'VAREJO', 0, 'compras@bompreco.example', 'Ana', '1133334444', '1133334445',
  'Rua das Flores, 10', '', '', 0.00, 7, 'Carlos', 3, 'Rota Centro')
  ON CONFLICT DO NOTHING;
INSERT INTO movimento_cabecalho_nota_fiscal_saida (sequencia, codigo_do_cliente, forma_pagamento, numero_nf,
  numero_do_cupom, data_de_emissao, nome_do_vendedor)
  VALUES (90001, 90001, 90001, 1501, 0, '2016-12-02', 'Carlos') ON CONFLICT DO NOTHING;
INSERT INTO movimento_nota_fiscal_saida (sequencia, codigo_do_produto, quantidade, unidade, valor_total, preco_custo)
  SELECT 90001, v.produto, v.quantidade, v.unidade, v.total, v.custo
  FROM (VALUES ('90001', 10.0000, 'UN', 25.00, 1.2000), ('90002', 2.0000, 'CX', 39.80, 12.5000)) AS v(produto, quantidade, unidade, total, custo)
  WHERE NOT EXISTS (SELECT 1 FROM movimento_nota_fiscal_saida m WHERE m.sequencia = 90001 AND m.codigo_do_produto = v.produto);

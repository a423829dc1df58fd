-- Seed for the Cadastros screens of 010 (loaded after schema.sql): an analytic account with a
-- numeric code, which Bem Imobilizado asks for; the use of goods 1 on cost centre 1; the kit
-- 7508 made of two of product 7507 (Manutenção de Kit); and the grade of product 7507, colour
-- AZUL in sizes P and M (Movimento Grade, which the menu opens for 7507).
INSERT INTO plano_conta (conta, digito, nome, natureza, conta_reduzida, tipo_conta, conta_mestre)
  VALUES ('10101', '0', 'IMOBILIZADO', 'D', 10101, 'A', 0) ON CONFLICT DO NOTHING;
INSERT INTO tb_utilizacao_bem (pk_utilizacao_bem, descricao, vida_util, fk_centro_custo)
  VALUES (1, 'ADMINISTRATIVO', 120, 1) ON CONFLICT DO NOTHING;
DO $$ BEGIN
  PERFORM setval(pg_get_serial_sequence('tb_utilizacao_bem', 'pk_utilizacao_bem'),
    (SELECT max(pk_utilizacao_bem) FROM tb_utilizacao_bem));
END $$;
INSERT INTO produto (codigo, descricao, unidade, codigo_unidade) VALUES ('7508', 'kit teste', 'UN', 1)
  ON CONFLICT DO NOTHING;
INSERT INTO estoque (codigo_do_produto, quantidade) VALUES ('7508', 0) ON CONFLICT DO NOTHING;
INSERT INTO kit (codigo_referente, codigo_produto, quantidade_produto)
  SELECT '7508', '7507', 2 WHERE NOT EXISTS (SELECT 1 FROM kit WHERE codigo_referente = '7508');
INSERT INTO cadastro_cores (codigo, descricao) VALUES (1, 'AZUL') ON CONFLICT DO NOTHING;
INSERT INTO cad_grade (grade_id, grade_descricao) VALUES (1, 'ROUPAS') ON CONFLICT DO NOTHING;
INSERT INTO movimento_grade (codigo, movg_cadg_id, movg_tamanho) VALUES (1, 1, 'P'), (2, 1, 'M')
  ON CONFLICT DO NOTHING;
INSERT INTO cadastro_caracteristica (codigo, codigo_produto) VALUES (1, '7507') ON CONFLICT DO NOTHING;
INSERT INTO cadastro_tamanhocaracteristica (id_cadtamanhocaracteristica, codigo_caract, codigo_cores, codigo_tamanho)
  VALUES (1, 1, 1, 1), (2, 1, 1, 2) ON CONFLICT DO NOTHING;
INSERT INTO estoque_tamanho (id_cadtamanhocaracteristica, quantidade) VALUES (1, 0), (2, 0)
  ON CONFLICT DO NOTHING;
-- Balanço finds a product by its code only with a bar code row and a stock row (7507's in schema.sql).
INSERT INTO codigo_barras (codigo, codigo_barras)
  SELECT p, '789000000' || p FROM unnest(ARRAY['7507', '7508']) AS p
  WHERE NOT EXISTS (SELECT 1 FROM codigo_barras WHERE codigo = p);
-- Counting a product reprocesses its stock, which reads only products of a group that are no services.
INSERT INTO grupo (codigo, nome) VALUES (1, 'GERAL') ON CONFLICT DO NOTHING;
UPDATE produto SET codigo_grupo = 1, servico_produto = 'Produto' WHERE codigo IN ('7507', '7508') AND codigo_grupo IS NULL;
-- A tracked product (Balanço): 7509 with its two lots, counted by its code or a lot identifier.
INSERT INTO produto (codigo, descricao, unidade, codigo_unidade, controlar_rastreabilidade, codigo_grupo, servico_produto)
  VALUES ('7509', 'produto rastreado', 'UN', 1, true, 1, 'Produto') ON CONFLICT DO NOTHING;
INSERT INTO estoque (codigo_do_produto, quantidade) VALUES ('7509', 0) ON CONFLICT DO NOTHING;
INSERT INTO codigo_barras (codigo, codigo_barras)
  SELECT '7509', '7890000007509' WHERE NOT EXISTS (SELECT 1 FROM codigo_barras WHERE codigo = '7509');
INSERT INTO tb_rastreabilidade (pk_rastreabilidade, identificador, fk_produto, descricao, quantidade_inicial, quantidade_atual, data_entrada)
  VALUES (1, 'L7509A', '7509', 'LOTE A', 3, 3, '2024-01-01'), (2, 'L7509B', '7509', 'LOTE B', 2, 2, '2024-01-01')
  ON CONFLICT DO NOTHING;

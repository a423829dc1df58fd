-- Seed for the Cadastros screens of 010 (loaded after schema.sql): an analytic account with a
-- numeric code, which Bem Imobilizado asks for, and the use of goods 1 on cost centre 1.
INSERT INTO plano_conta (conta, digito, nome, natureza, conta_reduzida, tipo_conta, conta_mestre)
  VALUES ('10101', '0', 'IMOBILIZADO', 'D', 10101, 'A', 0) ON CONFLICT DO NOTHING;
INSERT INTO tb_utilizacao_bem (pk_utilizacao_bem, descricao, vida_util, fk_centro_custo)
  VALUES (1, 'ADMINISTRATIVO', 120, 1) ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('tb_utilizacao_bem', 'pk_utilizacao_bem'), GREATEST((SELECT max(pk_utilizacao_bem) FROM tb_utilizacao_bem), 1));

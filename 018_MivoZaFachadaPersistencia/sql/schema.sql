-- MivoZa billing (018): banks, checking accounts, payees, slip settings, slips and remittances.
-- The GalraRex tables it joins (cliente, duplicata_receber, cadastro_cidades, log_senhas) come
-- from 004/013; here only the columns the slip queries read are added to them. Idempotent.

CREATE TABLE IF NOT EXISTS tb_endereco (
  pk_endereco bigserial PRIMARY KEY,
  fk_cidade bigint,
  cep varchar(9),
  logradouro varchar(100),
  numero varchar(10),
  bairro varchar(60),
  complemento varchar(60)
);

CREATE TABLE IF NOT EXISTS cad_servidoremail (
  codigo bigserial PRIMARY KEY,
  descricao varchar(60),
  servidor varchar(100),
  porta varchar(6),
  usuario varchar(100),
  senha varchar(100),
  ssl boolean DEFAULT false,
  titulo_email varchar(100),
  mensagem text,
  enviar_copia_oculta boolean DEFAULT false
);

CREATE TABLE IF NOT EXISTS tb_banco (
  pk_banco bigserial PRIMARY KEY,
  codigo integer NOT NULL,
  nome varchar(60) NOT NULL
);

CREATE TABLE IF NOT EXISTS tb_conta_corrente (
  pk_conta_corrente bigserial PRIMARY KEY,
  fk_banco bigint NOT NULL REFERENCES tb_banco,
  descricao varchar(60),
  numero_agencia varchar(10),
  dv_agencia varchar(2),
  nome_agencia varchar(60),
  conta_corrente varchar(15),
  dv_conta_corrente varchar(2),
  operacao_conta varchar(5)
);

CREATE TABLE IF NOT EXISTS tb_beneficiario_boleto (
  pk_beneficiario_boleto bigserial PRIMARY KEY,
  fk_conta_corrente bigint NOT NULL REFERENCES tb_conta_corrente,
  fk_endereco bigint,
  codigo_beneficiario varchar(20),
  dv_beneficiario varchar(2),
  nome varchar(100),
  cpfcnpj varchar(18),
  codigo_transmissao_cnab400 varchar(20),
  codigo_transmissao_cnab240 varchar(20),
  tipo_pessoa integer DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_configuracao_boleto (
  pk_configuracao_boleto bigserial PRIMARY KEY,
  fk_beneficiario_boleto bigint NOT NULL REFERENCES tb_beneficiario_boleto,
  fk_configuracao_smtp bigint DEFAULT 0,
  descricao varchar(60),
  proximo_nosso_numero bigint DEFAULT 1,
  inicio_nosso_numero bigint DEFAULT 1,
  fim_nosso_numero bigint DEFAULT 0,
  sequencia_arquivo_remessa bigint DEFAULT 0,
  carteira integer DEFAULT 0,
  variacao_carteira varchar(5),
  especie varchar(5),
  aceite varchar(1),
  leiaute_remessa varchar(10),
  leiaute_retorno varchar(10),
  diretorio_arquivo_remessa varchar(250),
  diretorio_arquivo_retorno varchar(250),
  diretorio_arquivo_boleto varchar(250),
  local_pagamento varchar(150),
  comprovante_entrega_venda boolean DEFAULT false,
  comprovante_entrega_comum boolean DEFAULT false,
  recibo_pagador_venda boolean DEFAULT false,
  recibo_pagador_comum boolean DEFAULT false,
  formato_carne_venda boolean DEFAULT false,
  formato_carne_comum boolean DEFAULT false,
  protestar_dias_uteis_venda boolean DEFAULT false,
  protestar_dias_uteis_comum boolean DEFAULT false,
  codigo_protesto integer DEFAULT 0,
  dias_devolucao integer DEFAULT 0,
  dias_negativar integer DEFAULT 0,
  ambiente_registro_online integer DEFAULT 0,
  certificado varchar(250) DEFAULT '',
  status_registro_online integer DEFAULT 0,
  cliente_id varchar(250),
  secret_pass varchar(250),
  modalidade_cobranca integer DEFAULT 0,
  versao_layout_arquivo_remessa varchar(10),
  inativar boolean DEFAULT false
);

CREATE TABLE IF NOT EXISTS tb_mensagem_configuracao_boleto (
  pk_mensagem_configuracao_boleto bigserial PRIMARY KEY,
  fk_configuracao_boleto bigint NOT NULL,
  mensagem varchar(250)
);

CREATE TABLE IF NOT EXISTS tb_boleto (
  pk_boleto bigserial PRIMARY KEY,
  fk_configuracao_boleto bigint NOT NULL,
  fk_titulo bigint,
  fk_cliente bigint,
  codigo_banco integer,
  carteira varchar(5),
  linha_digitavel varchar(60),
  nosso_numero varchar(30),
  sequencia_nosso_numero bigint,
  numero_documento varchar(30),
  data_documento date,
  data_vencimento date,
  data_processamento date,
  codigo_beneficiario varchar(20),
  nome_beneficiario varchar(100),
  local_pagamento varchar(150),
  dados_pagador varchar(250),
  quantidade_dias_protesto integer DEFAULT 0,
  moeda varchar(5),
  quantidade_moeda double precision DEFAULT 0,
  especie varchar(5),
  aceite varchar(1),
  valor_documento double precision DEFAULT 0,
  desconto double precision DEFAULT 0,
  multa double precision DEFAULT 0,
  juros double precision DEFAULT 0,
  outras_deducoes double precision DEFAULT 0,
  outros_acrescimos double precision DEFAULT 0,
  valor_cobrado double precision DEFAULT 0,
  substituido boolean DEFAULT false,
  protestar_dias_uteis boolean DEFAULT false,
  codigo_protesto integer DEFAULT 0,
  modalidade_cobranca integer DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_mensagem_boleto (
  pk_mensagem_boleto bigserial PRIMARY KEY,
  fk_boleto bigint NOT NULL,
  mensagem varchar(250),
  referencia varchar(60),
  valor double precision DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tb_remessa_boleto (
  pk_remessa_boleto bigserial PRIMARY KEY,
  data_geracao date,
  nome_arquivo varchar(250)
);

CREATE TABLE IF NOT EXISTS tb_remessa_boleto_item (
  pk_remessa_boleto_item bigserial PRIMARY KEY,
  fk_remessa_boleto bigint NOT NULL,
  fk_boleto bigint NOT NULL
);

-- Columns of the shared customer and receivable tables that the slip queries read.
CREATE TABLE IF NOT EXISTS cliente (codigo bigint PRIMARY KEY);
ALTER TABLE cliente
  ADD COLUMN IF NOT EXISTS nome_fantasia varchar(100),
  ADD COLUMN IF NOT EXISTS razao_social varchar(100),
  ADD COLUMN IF NOT EXISTS cgc varchar(18),
  ADD COLUMN IF NOT EXISTS dias_protesto integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS multa double precision DEFAULT 0,
  ADD COLUMN IF NOT EXISTS juros double precision DEFAULT 0,
  ADD COLUMN IF NOT EXISTS desconto_duplicatas double precision DEFAULT 0,
  ADD COLUMN IF NOT EXISTS email_cobranca varchar(250),
  ADD COLUMN IF NOT EXISTS cep varchar(9),
  ADD COLUMN IF NOT EXISTS endereco varchar(100),
  ADD COLUMN IF NOT EXISTS bairro varchar(60),
  ADD COLUMN IF NOT EXISTS cidade varchar(60),
  ADD COLUMN IF NOT EXISTS uf varchar(2),
  ADD COLUMN IF NOT EXISTS telefone varchar(20),
  ADD COLUMN IF NOT EXISTS conta_contabil varchar(20),
  ADD COLUMN IF NOT EXISTS codigo_protesto integer DEFAULT 0;

-- The slip defaults of the parameters (protest days, fine, interest and discount of the wallet).
ALTER TABLE dados_impressora
  ADD COLUMN IF NOT EXISTS diasprotesto integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS multa double precision DEFAULT 0,
  ADD COLUMN IF NOT EXISTS juros_carteira double precision DEFAULT 0,
  ADD COLUMN IF NOT EXISTS desconto_carteira double precision DEFAULT 0;

CREATE TABLE IF NOT EXISTS duplicata_receber (sequencia_nf integer);
ALTER TABLE duplicata_receber
  ADD COLUMN IF NOT EXISTS numero_do_documento bigint,
  ADD COLUMN IF NOT EXISTS empresa integer DEFAULT 1,
  ADD COLUMN IF NOT EXISTS tipo_de_documento integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS nome_do_documento varchar(40),
  ADD COLUMN IF NOT EXISTS codigo_do_cliente integer,
  ADD COLUMN IF NOT EXISTS nome_do_cliente varchar(100),
  ADD COLUMN IF NOT EXISTS codigo_emitido integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS nome_emitido varchar(100),
  ADD COLUMN IF NOT EXISTS codigo_portador integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS nome_portador varchar(60),
  ADD COLUMN IF NOT EXISTS data_de_entrada date,
  ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS numero_da_duplicata varchar(20),
  ADD COLUMN IF NOT EXISTS agencia varchar(20),
  ADD COLUMN IF NOT EXISTS banco varchar(20),
  ADD COLUMN IF NOT EXISTS data_do_vencimento date,
  ADD COLUMN IF NOT EXISTS data_prorrogado date,
  ADD COLUMN IF NOT EXISTS data_previsao date,
  ADD COLUMN IF NOT EXISTS valor_do_vencimento double precision DEFAULT 0,
  ADD COLUMN IF NOT EXISTS saldo double precision DEFAULT 0,
  ADD COLUMN IF NOT EXISTS valor_juros double precision DEFAULT 0,
  ADD COLUMN IF NOT EXISTS numero_da_nf varchar(20),
  ADD COLUMN IF NOT EXISTS serie_nf varchar(5),
  ADD COLUMN IF NOT EXISTS vendedor integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS perdidos varchar(5),
  ADD COLUMN IF NOT EXISTS observacoes varchar(250),
  ADD COLUMN IF NOT EXISTS codigo_fornecedor integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS nome_fornecedor varchar(100),
  ADD COLUMN IF NOT EXISTS data_remessa date,
  ADD COLUMN IF NOT EXISTS descontados integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS codigo_usuario integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS nome_usuario varchar(40),
  ADD COLUMN IF NOT EXISTS data date,
  ADD COLUMN IF NOT EXISTS liquidacao_titulos integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cgc_terceiro varchar(18),
  ADD COLUMN IF NOT EXISTS codigo_conveniado integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS nome_conveniado varchar(100),
  ADD COLUMN IF NOT EXISTS comissao varchar(10),
  ADD COLUMN IF NOT EXISTS data_pgto_comissao date,
  ADD COLUMN IF NOT EXISTS impresso varchar(1) DEFAULT 'N',
  ADD COLUMN IF NOT EXISTS numero_pedido bigint DEFAULT 0,
  ADD COLUMN IF NOT EXISTS nosso_numero varchar(30),
  ADD COLUMN IF NOT EXISTS conta_corrente varchar(20);

-- Seed: one bank (Bradesco, CNAB 400), its account, a payee in Goiânia and a slip setting.
INSERT INTO tb_endereco (pk_endereco, fk_cidade, cep, logradouro, numero, bairro, complemento)
  VALUES (1, 1, '74000000', 'RUA DAS FLORES', '100', 'CENTRO', '') ON CONFLICT DO NOTHING;
INSERT INTO tb_banco (pk_banco, codigo, nome) VALUES (1, 237, 'BANCO BRADESCO') ON CONFLICT DO NOTHING;
INSERT INTO tb_conta_corrente (pk_conta_corrente, fk_banco, descricao, numero_agencia, dv_agencia, nome_agencia,
  conta_corrente, dv_conta_corrente, operacao_conta)
  VALUES (1, 1, 'CONTA COBRANCA', '1234', '5', 'AGENCIA CENTRO', '0012345', '6', '') ON CONFLICT DO NOTHING;
INSERT INTO tb_beneficiario_boleto (pk_beneficiario_boleto, fk_conta_corrente, fk_endereco, codigo_beneficiario,
  dv_beneficiario, nome, cpfcnpj, codigo_transmissao_cnab400, codigo_transmissao_cnab240, tipo_pessoa)
  VALUES (1, 1, 1, '1234567', '0', 'EMPRESA TESTE', '00000000000191', '12345678901234567890', '', 1) ON CONFLICT DO NOTHING;
INSERT INTO tb_configuracao_boleto (pk_configuracao_boleto, fk_beneficiario_boleto, descricao, proximo_nosso_numero,
  inicio_nosso_numero, fim_nosso_numero, carteira, variacao_carteira, especie, aceite, leiaute_remessa, leiaute_retorno,
  diretorio_arquivo_remessa, diretorio_arquivo_retorno, diretorio_arquivo_boleto, local_pagamento, versao_layout_arquivo_remessa,
  codigo_protesto)
  VALUES (1, 1, 'BOLETO BRADESCO', 1, 1, 99999999999, 9, '', 'DM', 'N', 'CNAB400', 'CNAB400',
  '/tmp', '/tmp', '/tmp', 'PAGAVEL EM QUALQUER BANCO', '', 3) ON CONFLICT DO NOTHING;
-- Document kinds: tipo 5 is the slip, the collection notices list those that update the wallet.
ALTER TABLE tipo_documento
  ADD COLUMN IF NOT EXISTS tipo integer DEFAULT 0,
  ADD COLUMN IF NOT EXISTS atualizacarteira integer DEFAULT 1,
  ADD COLUMN IF NOT EXISTS documento_venda integer DEFAULT 1;
INSERT INTO tipo_documento (codigo, descricao, tipo) VALUES (5, 'BOLETO BANCARIO', 5) ON CONFLICT DO NOTHING;

-- Bearers (the bank accounts titles are settled into); bearer 1 collects the seeded slips.
CREATE TABLE IF NOT EXISTS banco (
  codigo bigint PRIMARY KEY,
  nome varchar(60),
  codigo_banco varchar(5),
  empresa bigint DEFAULT 0,
  fk_configuracao_boleto bigint DEFAULT 0,
  juros bigint DEFAULT 0,
  limite_credito bigint DEFAULT 0,
  portador_padrao bigint DEFAULT 0,
  previsao_inativa bigint DEFAULT 0,
  saldo bigint DEFAULT 0,
  saldo_conciliado bigint DEFAULT 0,
  saldo_todos_lancamentos smallint DEFAULT 0,
  bairro varchar(60), cep varchar(9), cgc varchar(18), cidade varchar(60), complemento varchar(60),
  conta_contabil varchar(20), endereco varchar(100), estado varchar(2), numero varchar(10), telefone varchar(20)
);
INSERT INTO banco (codigo, nome, codigo_banco, fk_configuracao_boleto) VALUES (1, 'BRADESCO COBRANCA', '237', 1) ON CONFLICT DO NOTHING;

-- A customer in Goiânia with a title to be billed by slip, due in 30 days.
INSERT INTO cliente (codigo, razao_social, nome_fantasia, cgc, endereco, bairro, cidade, uf, cep, email_cobranca)
  VALUES (9001, 'CLIENTE BOLETO LTDA', 'CLIENTE BOLETO', '11222333000181', 'RUA 10, 200', 'SETOR OESTE', 'GOIANIA', 'GO', '74120000', '')
  ON CONFLICT DO NOTHING;
INSERT INTO duplicata_receber (numero_do_documento, empresa, tipo_de_documento, nome_do_documento, codigo_do_cliente, nome_do_cliente,
  data_de_entrada, data_de_emissao, numero_da_duplicata, data_do_vencimento, valor_do_vencimento, saldo, impresso, numero_da_nf)
  SELECT 900001, 1, 5, 'BOLETO', 9001, 'CLIENTE BOLETO LTDA', CURRENT_DATE, CURRENT_DATE, '900001-1', CURRENT_DATE + 30, 150.75, 150.75, 'N', '900001'
  WHERE NOT EXISTS (SELECT 1 FROM duplicata_receber WHERE numero_do_documento = 900001);

-- The seeded keys are taken, so each key sequence goes on past them.
SELECT setval(pg_get_serial_sequence('tb_endereco', 'pk_endereco'), (SELECT MAX(pk_endereco) FROM tb_endereco));
SELECT setval(pg_get_serial_sequence('tb_banco', 'pk_banco'), (SELECT MAX(pk_banco) FROM tb_banco));
SELECT setval(pg_get_serial_sequence('tb_conta_corrente', 'pk_conta_corrente'), (SELECT MAX(pk_conta_corrente) FROM tb_conta_corrente));
SELECT setval(pg_get_serial_sequence('tb_beneficiario_boleto', 'pk_beneficiario_boleto'), (SELECT MAX(pk_beneficiario_boleto) FROM tb_beneficiario_boleto));
SELECT setval(pg_get_serial_sequence('tb_configuracao_boleto', 'pk_configuracao_boleto'), (SELECT MAX(pk_configuracao_boleto) FROM tb_configuracao_boleto));

-- Settlement of a returned slip (MapeadorFinanceiro.BaixarTitulo): the settled copy of the title,
-- the copy of the removed pending one, the document-kind link, the general cash desk's movement and
-- the ledger account of the slip's document kind.
ALTER TABLE duplicata_receber ADD COLUMN IF NOT EXISTS time varchar(8);
CREATE TABLE IF NOT EXISTS duplicata_receber_exclusao (LIKE duplicata_receber);
CREATE SEQUENCE IF NOT EXISTS duplicatas_baixadas_numero_do_documento_seq;
ALTER TABLE duplicatas_baixadas
  ADD COLUMN IF NOT EXISTS numero_do_documento bigint, ADD COLUMN IF NOT EXISTS empresa integer,
  ADD COLUMN IF NOT EXISTS codigo_do_cliente integer, ADD COLUMN IF NOT EXISTS nome_do_cliente varchar(100),
  ADD COLUMN IF NOT EXISTS codigo_emitido integer, ADD COLUMN IF NOT EXISTS nome_emitido varchar(100),
  ADD COLUMN IF NOT EXISTS codigo_portador integer, ADD COLUMN IF NOT EXISTS nome_portador varchar(60),
  ADD COLUMN IF NOT EXISTS data_de_entrada date, ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS numero_da_duplicata varchar(20), ADD COLUMN IF NOT EXISTS banco varchar(20),
  ADD COLUMN IF NOT EXISTS agencia varchar(20), ADD COLUMN IF NOT EXISTS valor_do_vencimento double precision,
  ADD COLUMN IF NOT EXISTS saldo double precision, ADD COLUMN IF NOT EXISTS data_do_pagamento date,
  ADD COLUMN IF NOT EXISTS valor_pago double precision, ADD COLUMN IF NOT EXISTS valor_dos_juros double precision,
  ADD COLUMN IF NOT EXISTS numero_nf varchar(20), ADD COLUMN IF NOT EXISTS serie_nf varchar(5),
  ADD COLUMN IF NOT EXISTS tipo_de_documento integer, ADD COLUMN IF NOT EXISTS nome_documento varchar(40),
  ADD COLUMN IF NOT EXISTS vendedor integer, ADD COLUMN IF NOT EXISTS perdidos varchar(5),
  ADD COLUMN IF NOT EXISTS numero_movimento_caixa bigint, ADD COLUMN IF NOT EXISTS observacoes varchar(250),
  ADD COLUMN IF NOT EXISTS codigo_fornecedor integer, ADD COLUMN IF NOT EXISTS nome_fornecedor varchar(100),
  ADD COLUMN IF NOT EXISTS data_remessa date, ADD COLUMN IF NOT EXISTS descontados integer,
  ADD COLUMN IF NOT EXISTS codigo_usuario integer, ADD COLUMN IF NOT EXISTS nome_usuario varchar(40),
  ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS time varchar(8),
  ADD COLUMN IF NOT EXISTS liquidacao_titulos integer, ADD COLUMN IF NOT EXISTS cgc_terceiro varchar(18),
  ADD COLUMN IF NOT EXISTS desconto double precision, ADD COLUMN IF NOT EXISTS seq_duplicata_receber bigint,
  ADD COLUMN IF NOT EXISTS codigo_conveniado integer, ADD COLUMN IF NOT EXISTS nome_conveniado varchar(100),
  ADD COLUMN IF NOT EXISTS numero_pedido bigint, ADD COLUMN IF NOT EXISTS nosso_numero varchar(30),
  ADD COLUMN IF NOT EXISTS comissao varchar(10), ADD COLUMN IF NOT EXISTS data_pgto_comissao date,
  ADD COLUMN IF NOT EXISTS sequencia_dev integer, ADD COLUMN IF NOT EXISTS conta_corrente varchar(20);
CREATE TABLE IF NOT EXISTS tb_tipo_documento_titulo (
  pk_tipo_documento_titulo bigserial PRIMARY KEY, fk_empresa bigint, fk_tipo_documento_receber bigint,
  fk_titulo_receber bigint, fk_titulo_recebido bigint
);
CREATE SEQUENCE IF NOT EXISTS movimento_caixa_geral_numero_identificador_seq;
ALTER TABLE movimento_caixa_geral
  ADD COLUMN IF NOT EXISTS codigo_empresa integer, ADD COLUMN IF NOT EXISTS nome_empresa varchar(100),
  ADD COLUMN IF NOT EXISTS numero_identificador bigint, ADD COLUMN IF NOT EXISTS data date,
  ADD COLUMN IF NOT EXISTS caixa integer, ADD COLUMN IF NOT EXISTS codigo_banco integer,
  ADD COLUMN IF NOT EXISTS nome_banco varchar(60), ADD COLUMN IF NOT EXISTS numero_do_movimento bigint,
  ADD COLUMN IF NOT EXISTS numero_da_conta_reduzida varchar(20), ADD COLUMN IF NOT EXISTS digito_da_conta varchar(2),
  ADD COLUMN IF NOT EXISTS credito_ou_debito varchar(1), ADD COLUMN IF NOT EXISTS valor double precision,
  ADD COLUMN IF NOT EXISTS especie integer, ADD COLUMN IF NOT EXISTS codigo_historico integer,
  ADD COLUMN IF NOT EXISTS complemento_historico varchar(100), ADD COLUMN IF NOT EXISTS data_de_emissao date,
  ADD COLUMN IF NOT EXISTS data_do_vencimento date, ADD COLUMN IF NOT EXISTS data_movimentacao date,
  ADD COLUMN IF NOT EXISTS codigo_do_cliente integer, ADD COLUMN IF NOT EXISTS nome_do_cliente varchar(100),
  ADD COLUMN IF NOT EXISTS codigo_emitido integer, ADD COLUMN IF NOT EXISTS nome_emitido varchar(100),
  ADD COLUMN IF NOT EXISTS tipo_documento integer, ADD COLUMN IF NOT EXISTS forma_contas integer,
  ADD COLUMN IF NOT EXISTS numero_da_duplicata varchar(20), ADD COLUMN IF NOT EXISTS valor_do_vencimento double precision,
  ADD COLUMN IF NOT EXISTS saldo double precision, ADD COLUMN IF NOT EXISTS tipo_de_lancamento integer,
  ADD COLUMN IF NOT EXISTS tipo_conta varchar(1), ADD COLUMN IF NOT EXISTS serie_nota varchar(5),
  ADD COLUMN IF NOT EXISTS observacoes varchar(250), ADD COLUMN IF NOT EXISTS seq_carteira bigint,
  ADD COLUMN IF NOT EXISTS conta_partida bigint, ADD COLUMN IF NOT EXISTS nome_conta_partida varchar(60),
  ADD COLUMN IF NOT EXISTS conciliado varchar(1), ADD COLUMN IF NOT EXISTS centro_custo bigint;
ALTER TABLE dados_impressora ADD COLUMN IF NOT EXISTS controlar_contabil boolean DEFAULT false;
INSERT INTO plano_conta (conta, digito, nome, natureza, conta_reduzida, tipo_conta)
  VALUES ('1.1.2.01', '0', 'CLIENTES A RECEBER', 'D', 11201, 'A') ON CONFLICT DO NOTHING;
UPDATE tipo_documento SET conta = '1.1.2.01' WHERE codigo = 5 AND COALESCE(conta, '') = '';

-- Collection notices (Notificação de Cobrança): the rule, its notices and the notices sent per
-- title; the seeded mail server the notices go out through.
CREATE TABLE IF NOT EXISTS tb_notificacao_cobranca (
  pk_notificacao_cobranca bigserial PRIMARY KEY,
  descricao varchar(100),
  inativo boolean DEFAULT false,
  fk_empresa bigint,
  fk_tipo_documento bigint,
  fk_configuracao_boleto bigint,
  fk_portador bigint,
  fk_configuracao_smtp bigint
);
CREATE TABLE IF NOT EXISTS tb_notificacao_cobranca_item (
  pk_notificacao_cobranca_item bigserial PRIMARY KEY,
  fk_notificacao_cobranca bigint NOT NULL,
  tipo_notificacao integer,
  quantidade_dias integer,
  tipo_condicao integer,
  tipo_data integer,
  titulo_email varchar(250),
  corpo_email text
);
CREATE TABLE IF NOT EXISTS tb_notificacao_cobranca_titulo (
  pk_notificacao_cobranca_titulo bigserial PRIMARY KEY,
  fk_notificacao_cobranca_item bigint,
  fk_titulo_receber bigint,
  fk_titulo_pago bigint,
  data_notificacao timestamp,
  enviada boolean DEFAULT false,
  mensagem text
);
INSERT INTO cad_servidoremail (codigo, descricao, servidor, porta, usuario, senha, titulo_email, mensagem)
  VALUES (1, 'EMAIL COBRANCA', 'localhost', '25', '', '', 'COBRANCA', '') ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('cad_servidoremail', 'codigo'), (SELECT MAX(codigo) FROM cad_servidoremail));
-- The seeded slip setting sends its notices through the seeded mail server.
UPDATE tb_configuracao_boleto SET fk_configuracao_smtp = 1 WHERE pk_configuracao_boleto = 1 AND COALESCE(fk_configuracao_smtp, 0) = 0;

-- JalreDex (optical shop) tables: the columns the mappers of 025 read and write.
-- Shared tables (pessoa, enderecopessoa, produto, movimento headers, empresa, usuario) are
-- defined by the lower persistence parts. Idempotent: loading again keeps what is there.

SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS categoriaatributo (
    codigo bigserial PRIMARY KEY,
    descricao varchar(100)
);

CREATE TABLE IF NOT EXISTS atributo (
    codigo bigserial PRIMARY KEY,
    descricao varchar(100),
    tipoatributo varchar(2),
    codigotipo bigint
);

CREATE TABLE IF NOT EXISTS paciente (
    codigo bigserial PRIMARY KEY,
    codigopessoa bigint
);

CREATE TABLE IF NOT EXISTS atributopaciente (
    codigoatributo bigint,
    codigopaciente bigint
);

CREATE TABLE IF NOT EXISTS valoratributo (
    codigo bigserial PRIMARY KEY,
    codigoatributo bigint,
    codigopaciente bigint,
    valor varchar(255)
);

CREATE TABLE IF NOT EXISTS medico (
    codigo bigserial PRIMARY KEY,
    codigopessoa bigint,
    registro varchar(30),
    especialidade varchar(100),
    estabelescimento varchar(100)
);

CREATE TABLE IF NOT EXISTS clinica (
    codigo bigserial PRIMARY KEY,
    nome varchar(100)
);

CREATE TABLE IF NOT EXISTS clinicamedico (
    codigomedico bigint,
    codigoclinica bigint
);

CREATE TABLE IF NOT EXISTS laboratorio (
    codigo bigserial PRIMARY KEY,
    codigopessoa bigint,
    codigoresponsavel bigint,
    ramodeatividade varchar(100),
    codigofornecedor bigint
);

CREATE TABLE IF NOT EXISTS responsaveltecnico (
    codigo bigserial PRIMARY KEY,
    codigopessoa bigint,
    registro varchar(30),
    codigousuario bigint,
    vinculoempresa smallint,
    nivelformacao smallint,
    dtiniciovigencia date,
    dtfimvigencia date,
    imagemassinatura text
);

CREATE TABLE IF NOT EXISTS receita (
    codigo bigserial PRIMARY KEY,
    data date,
    tipo smallint,
    codigopaciente bigint,
    codigomedico bigint,
    fontearmacao smallint,
    tipolenteoculos smallint
);

CREATE TABLE IF NOT EXISTS detalhereceita (
    codigo bigserial PRIMARY KEY,
    posicaoocular varchar(20),
    definicaoocular varchar(20),
    adicao varchar(10),
    alt varchar(10),
    cil varchar(10),
    curva varchar(10),
    diametro varchar(10),
    dnp varchar(10),
    eixo varchar(10),
    esf varchar(10),
    codigoreceita bigint
);

CREATE TABLE IF NOT EXISTS acuidadevisual (
    codigo bigserial PRIMARY KEY,
    oculosod varchar(10),
    oculosoe varchar(10),
    semoculosod varchar(10),
    semoculosoe varchar(10),
    lentecontatood varchar(10),
    lentecontatooe varchar(10),
    codigoreceita bigint
);

CREATE TABLE IF NOT EXISTS ordemservico (
    numero bigserial PRIMARY KEY,
    descricao varchar(255),
    data date,
    codigoreceita bigint,
    codigolaboratorio bigint,
    dataenvio date,
    dataprevisao date,
    horaprevisao time,
    dataretorno date,
    dataentrega date,
    empresa bigint,
    sequencia bigint,
    status smallint,
    observacao text,
    receitautilizacopia boolean
);

CREATE TABLE IF NOT EXISTS historicoservico (
    codigo bigserial PRIMARY KEY,
    numeroos bigint,
    dataocorrencia date,
    descricaoocorrencia varchar(255)
);

CREATE TABLE IF NOT EXISTS rastreabilidade (
    numeroos bigint,
    codigoproduto varchar(30),
    quantidadeproduto double precision
);

CREATE TABLE IF NOT EXISTS ordemservicoaceiteresponsaveltecnico (
    numeroordemservico bigint PRIMARY KEY,
    codigoresponsaveltecnico bigint,
    dataaceite date,
    status smallint,
    observacao text,
    hashassinatura text
);

CREATE TABLE IF NOT EXISTS termoaberturaencerramento (
    codigo bigserial PRIMARY KEY,
    codigoresponsaveltecnico bigint
);

CREATE TABLE IF NOT EXISTS tb_periodo_aviamento (
    pk_periodo_aviamento bigserial PRIMARY KEY,
    data_inicio_periodo date,
    data_termino_periodo date,
    descricao varchar(200),
    status integer,
    fk_empresa bigint
);

CREATE TABLE IF NOT EXISTS tb_reg_painel_controle (
    pk_reg_painel_controle bigserial PRIMARY KEY,
    descricao varchar(200),
    tipo_registro integer
);

CREATE TABLE IF NOT EXISTS tb_item_reg_painel_controle (
    pk_item_reg_painel_controle bigserial PRIMARY KEY,
    descricao varchar(200),
    fk_reg_painel_controle bigint,
    identificador varchar(100),
    valor varchar(255),
    tipo_valor integer
);

-- Seed: the plainest data the optical shop's screens start from. The start logs into the company
-- with Codigo 0 (it sets only CodigoVb6), so the company-keyed rows below use 0.
INSERT INTO categoriaatributo (codigo, descricao) VALUES (1, 'HISTÓRICO CLÍNICO') ON CONFLICT DO NOTHING;
INSERT INTO atributo (codigo, descricao, tipoatributo, codigotipo) VALUES
  (1, 'DIABETES', '1', 1),
  (2, 'ALERGIAS', '2', 1)
  ON CONFLICT DO NOTHING;
INSERT INTO clinica (codigo, nome) VALUES (1, 'CLÍNICA DE OLHOS CENTRAL') ON CONFLICT DO NOTHING;
-- An open dispensing registration period (status 2) wide enough to hold today.
INSERT INTO tb_periodo_aviamento (pk_periodo_aviamento, data_inicio_periodo, data_termino_periodo,
  descricao, status, fk_empresa)
  VALUES (1, '2000-01-01', '2099-12-31', 'PERÍODO GERAL', 2, 0) ON CONFLICT DO NOTHING;
-- The dispensing report settings (record type 1): monthly, notified, generated by hand, in /tmp.
INSERT INTO tb_reg_painel_controle (pk_reg_painel_controle, descricao, tipo_registro)
  VALUES (1, 'Configuração Periodicidade Geração Relatório Aviamento', 1) ON CONFLICT DO NOTHING;
INSERT INTO tb_item_reg_painel_controle (pk_item_reg_painel_controle, descricao,
  fk_reg_painel_controle, identificador, valor, tipo_valor) VALUES
  (1, 'Periodicidade', 1, 'cbxPeriodo', 'Mensal', 5),
  (2, 'Notificar Geração do Relatório', 1, 'ckbNotificacao', 'True', 2),
  (3, 'Forma de Geração do Documento', 1, 'ckbGeracaoManual', 'True', 2),
  (4, 'Localização da Geração do Relatório', 1, 'txtLocalizacao', '/tmp/jalredex_registros', 1)
  ON CONFLICT DO NOTHING;

-- The persons of the optical shop (DradaRix's person tables, 020): a patient with her address, a
-- prescriber, a laboratory (a company) and its manager, and the technical manager.
INSERT INTO pessoa (codigo, nome, datanascimento, email, tipopessoa) VALUES
  (1, 'MARIA DA SILVA', '1980-05-10', 'maria@exemplo.com.br', 1),
  (2, 'JOSÉ OLIVEIRA', '1965-03-02', 'jose@exemplo.com.br', 1),
  (3, 'LENTES BRASIL LTDA', NULL, 'contato@lentesbrasil.com.br', 2),
  (4, 'CARLOS PEREIRA', '1970-11-20', NULL, 1),
  (5, 'ANA SOUZA', '1985-07-15', 'ana@exemplo.com.br', 1)
  ON CONFLICT DO NOTHING;
INSERT INTO pessoafisica (codigo, sexo, cpf) VALUES
  (1, 2, '52998224725'), (2, 1, '11144477735'), (4, 1, '12345678909'), (5, 2, '98765432100')
  ON CONFLICT DO NOTHING;
INSERT INTO pessoajuridica (codigo, nomefantasia, cnpj) VALUES (3, 'LENTES BRASIL', '11222333000181')
  ON CONFLICT DO NOTHING;
INSERT INTO endereco (codigo, cep, numero, complemento, codigobairro, logradouro, tipo)
  VALUES (1, '74000000', 100, 'APTO 1', 1, 'RUA 1', 1) ON CONFLICT DO NOTHING;
INSERT INTO enderecopessoa (codigoendereco, codigopessoa)
  SELECT 1, 1 WHERE NOT EXISTS (SELECT 1 FROM enderecopessoa WHERE codigoendereco = 1);
-- The user the start logs in with (code 2) is the technical manager in office.
INSERT INTO usuario (codigo, nome, senha, empresa, tipo_de_acesso, inativo)
  VALUES (2, 'USUARIO', '1', 0, '0', 0) ON CONFLICT DO NOTHING;
INSERT INTO paciente (codigo, codigopessoa) VALUES (1, 1) ON CONFLICT DO NOTHING;
INSERT INTO medico (codigo, codigopessoa, registro, especialidade, estabelescimento)
  VALUES (1, 2, 'CRM 1234', 'OFTALMOLOGIA', 'CLÍNICA DE OLHOS CENTRAL') ON CONFLICT DO NOTHING;
INSERT INTO clinicamedico (codigomedico, codigoclinica)
  SELECT 1, 1 WHERE NOT EXISTS (SELECT 1 FROM clinicamedico WHERE codigomedico = 1);
INSERT INTO laboratorio (codigo, codigopessoa, codigoresponsavel, ramodeatividade, codigofornecedor)
  VALUES (1, 3, 4, 'SURFAÇAGEM', 0) ON CONFLICT DO NOTHING;
INSERT INTO responsaveltecnico (codigo, codigopessoa, registro, codigousuario, vinculoempresa, nivelformacao,
  dtiniciovigencia, dtfimvigencia, imagemassinatura)
  VALUES (1, 5, 'CBOO 1010', 2, 2, 1, '2000-01-01', '2099-12-31', '') ON CONFLICT DO NOTHING;

-- The sale whose products the service orders carry, read by GalraRex's sale mapper (013) and
-- joined by the order searches and reports: the columns they name, added where missing.
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_saida (empresa bigint, sequencia bigint);
ALTER TABLE movimento_nota_fiscal_saida
  ADD COLUMN IF NOT EXISTS empresa bigint, ADD COLUMN IF NOT EXISTS codigo_do_produto varchar(20),
  ADD COLUMN IF NOT EXISTS numero_da_nota bigint, ADD COLUMN IF NOT EXISTS serie_da_nota varchar(3),
  ADD COLUMN IF NOT EXISTS numero_do_cupom bigint, ADD COLUMN IF NOT EXISTS serie_do_cupom varchar(3),
  ADD COLUMN IF NOT EXISTS data_de_emissao date, ADD COLUMN IF NOT EXISTS codigo_do_cliente bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_vendedor bigint, ADD COLUMN IF NOT EXISTS nome_do_produto varchar(100),
  ADD COLUMN IF NOT EXISTS quantidade numeric(15,4), ADD COLUMN IF NOT EXISTS valor_unitario numeric(15,4),
  ADD COLUMN IF NOT EXISTS desconto_produto numeric(15,2) DEFAULT 0, ADD COLUMN IF NOT EXISTS base_calculo_icms numeric(15,2) DEFAULT 0,
  ADD COLUMN IF NOT EXISTS preco_pis numeric(15,2) DEFAULT 0, ADD COLUMN IF NOT EXISTS preco_cofins numeric(15,2) DEFAULT 0,
  ADD COLUMN IF NOT EXISTS valor_do_icms numeric(15,2) DEFAULT 0;
CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_saida (empresa bigint, sequencia bigint);
ALTER TABLE movimento_cabecalho_nota_fiscal_saida ADD COLUMN IF NOT EXISTS cgc varchar(20),
  ADD COLUMN IF NOT EXISTS nome_do_cliente varchar(100), ADD COLUMN IF NOT EXISTS nome_do_vendedor varchar(100),
  ADD COLUMN IF NOT EXISTS total_da_nota numeric(15,2) DEFAULT 0;
CREATE TABLE IF NOT EXISTS movimento_cabecalho_orcamento (empresa bigint, sequencia bigint, status varchar(2),
  cgc varchar(20), nome_do_cliente varchar(100), nome_do_vendedor varchar(100));
-- The sales search by client or salesman name lists quotes and invoices together (013's
-- EstrategiaMapeamentoMovimentacaoAbstrato.Consultar).
ALTER TABLE movimento_cabecalho_orcamento ADD COLUMN IF NOT EXISTS numero_pedido bigint,
  ADD COLUMN IF NOT EXISTS data_de_emissao date, ADD COLUMN IF NOT EXISTS codigo_do_vendedor bigint,
  ADD COLUMN IF NOT EXISTS codigo_do_cliente bigint, ADD COLUMN IF NOT EXISTS total_da_nota numeric(15,2);
CREATE TABLE IF NOT EXISTS movimento_nota_fiscal_devolvida (empresa bigint, sequencia bigint);
ALTER TABLE movimento_nota_fiscal_devolvida ADD COLUMN IF NOT EXISTS sequencia_devolvida bigint;
CREATE TABLE IF NOT EXISTS movimento_cabecalho_nota_fiscal_cancelada (empresa bigint, sequencia bigint);
ALTER TABLE produto ADD COLUMN IF NOT EXISTS marca varchar(60);
CREATE TABLE IF NOT EXISTS tb_cadastro_tributacao (pk_codigo bigserial PRIMARY KEY, descricao varchar(100));
ALTER TABLE cliente ADD COLUMN IF NOT EXISTS ponto_referencia varchar(100),
  ADD COLUMN IF NOT EXISTS ponto_referencia_1 varchar(100);

-- Invoice NF 22001 of company 0 (sequence 220001): two of product 7507 to the sales client.
INSERT INTO movimento_nota_fiscal_saida (empresa, sequencia, codigo_do_produto, numero_da_nota, serie_da_nota,
  data_de_emissao, codigo_do_cliente, codigo_do_vendedor, nome_do_produto, quantidade, valor_unitario)
  SELECT 0, 220001, '7507', 22001, 'NF', '2024-03-15', 7001, 7001, 'produto teste', 2, 150
  WHERE NOT EXISTS (SELECT 1 FROM movimento_nota_fiscal_saida WHERE empresa = 0 AND sequencia = 220001);
INSERT INTO movimento_cabecalho_nota_fiscal_saida (empresa, sequencia, cgc, nome_do_cliente, nome_do_vendedor,
  data_de_emissao, codigo_do_cliente, codigo_do_vendedor, numero_nf, total_da_nota)
  SELECT 0, 220001, '00000000000272', 'CLIENTE FORCA DE VENDAS', 'VENDEDOR FORCA DE VENDAS', '2024-03-15', 7001, 7001, 22001, 300
  WHERE NOT EXISTS (SELECT 1 FROM movimento_cabecalho_nota_fiscal_saida WHERE empresa = 0 AND sequencia = 220001);
-- Its service order 1 (one unit, to the laboratory), with the patient's prescription by the
-- prescriber; the technical manager has not judged it yet.
INSERT INTO receita (codigo, data, tipo, codigopaciente, codigomedico, fontearmacao, tipolenteoculos)
  VALUES (1, '2024-03-15', 1, 1, 1, 1, 1) ON CONFLICT DO NOTHING;
INSERT INTO detalhereceita (codigo, posicaoocular, definicaoocular, esf, cil, eixo, dnp, codigoreceita) VALUES
  (1, 'Direito', 'Longe', '-1.25', '-0.50', '90', '31', 1),
  (2, 'Esquerdo', 'Longe', '-1.00', '-0.25', '80', '31', 1)
  ON CONFLICT DO NOTHING;
INSERT INTO ordemservico (numero, descricao, data, codigoreceita, codigolaboratorio, dataenvio, dataprevisao,
  empresa, sequencia, status, observacao, receitautilizacopia)
  VALUES (1, 'ÓCULOS DE LONGE', '2024-03-15', 1, 1, '2024-03-15', '2024-03-22', 0, 220001, 1, '', false)
  ON CONFLICT DO NOTHING;
INSERT INTO rastreabilidade (numeroos, codigoproduto, quantidadeproduto)
  SELECT 1, '7507', 1 WHERE NOT EXISTS (SELECT 1 FROM rastreabilidade WHERE numeroos = 1);
INSERT INTO historicoservico (codigo, numeroos, dataocorrencia, descricaoocorrencia)
  VALUES (1, 1, '2024-03-15', 'ENVIADA AO LABORATÓRIO') ON CONFLICT DO NOTHING;

-- Keys given above: move each sequence past them so the mappers' inserts take new keys.
DO $$ BEGIN
  PERFORM setval('categoriaatributo_codigo_seq', (SELECT max(codigo) FROM categoriaatributo));
  PERFORM setval('atributo_codigo_seq', (SELECT max(codigo) FROM atributo));
  PERFORM setval('clinica_codigo_seq', (SELECT max(codigo) FROM clinica));
  PERFORM setval('pessoa_codigo_seq', (SELECT max(codigo) FROM pessoa));
  PERFORM setval('endereco_codigo_seq', (SELECT max(codigo) FROM endereco));
  PERFORM setval('paciente_codigo_seq', (SELECT max(codigo) FROM paciente));
  PERFORM setval('medico_codigo_seq', (SELECT max(codigo) FROM medico));
  PERFORM setval('laboratorio_codigo_seq', (SELECT max(codigo) FROM laboratorio));
  PERFORM setval('responsaveltecnico_codigo_seq', (SELECT max(codigo) FROM responsaveltecnico));
  PERFORM setval('receita_codigo_seq', (SELECT max(codigo) FROM receita));
  PERFORM setval('detalhereceita_codigo_seq', (SELECT max(codigo) FROM detalhereceita));
  PERFORM setval('ordemservico_numero_seq', (SELECT max(numero) FROM ordemservico));
  PERFORM setval('historicoservico_codigo_seq', (SELECT max(codigo) FROM historicoservico));
  PERFORM setval('tb_periodo_aviamento_pk_periodo_aviamento_seq', (SELECT max(pk_periodo_aviamento) FROM tb_periodo_aviamento));
  PERFORM setval('tb_reg_painel_controle_pk_reg_painel_controle_seq', (SELECT max(pk_reg_painel_controle) FROM tb_reg_painel_controle));
  PERFORM setval('tb_item_reg_painel_controle_pk_item_reg_painel_controle_seq', (SELECT max(pk_item_reg_painel_controle) FROM tb_item_reg_painel_controle));
END $$;

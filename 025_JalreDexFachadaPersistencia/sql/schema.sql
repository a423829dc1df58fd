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

/* Cat17 database (Firebird 3.0, dialect 3): the tables, generators and id triggers that the
   DAOs of 003_ZalvoVio read and write, and the rows the program needs before first use.
   scripts/database.sh runs it after CREATE DATABASE. No registro row: the program runs as its demo. */
CREATE GENERATOR gen_empresa_id;
CREATE GENERATOR gen_nf_entrada_id;
CREATE GENERATOR gen_nf_saida_id;
CREATE GENERATOR gen_saldo_inicial_id;
CREATE GENERATOR gen_saldo_final_id;

CREATE GENERATOR gen_municipio_id;
CREATE GENERATOR gen_cfop_id;
CREATE GENERATOR gen_usuario_id;
CREATE GENERATOR gen_log_cadastro_id;
CREATE GENERATOR gen_produto_id;
CREATE GENERATOR gen_for_cli_id;
CREATE GENERATOR gen_equipamento_ecf_id;
CREATE GENERATOR gen_reducao_z_id;
CREATE GENERATOR gen_nf_entrada_itens_id;
CREATE GENERATOR gen_nf_saida_itens_id;

CREATE TABLE uf (
  id        INTEGER      NOT NULL,
  nm_uf     VARCHAR(50)  NOT NULL,
  sigla     VARCHAR(2)   NOT NULL,
  CONSTRAINT pk_uf PRIMARY KEY (id),
  CONSTRAINT uq_uf_sigla UNIQUE (sigla)
);

CREATE TABLE municipio (
  id            INTEGER      NOT NULL,
  nm_municipio  VARCHAR(100) NOT NULL,
  id_uf         INTEGER      NOT NULL,
  dt_cadastro   DATE         NOT NULL,
  CONSTRAINT pk_municipio PRIMARY KEY (id)
);

CREATE TABLE cfop (
  id                   INTEGER      NOT NULL,
  nr_cfop              INTEGER      NOT NULL,
  nr_cfop_complemento  SMALLINT     DEFAULT 0 NOT NULL,
  nr_coluna_impressao  SMALLINT     DEFAULT 0 NOT NULL,
  nr_coluna_veiculo    SMALLINT     DEFAULT 0 NOT NULL,
  ds_cfop              VARCHAR(500) NOT NULL,
  CONSTRAINT pk_cfop PRIMARY KEY (id),
  CONSTRAINT uq_cfop_nr UNIQUE (nr_cfop, nr_cfop_complemento)
);

CREATE TABLE configuracao (
  id               INTEGER      NOT NULL,
  nm_configuracao  VARCHAR(100) NOT NULL,
  st_configuracao  SMALLINT     NOT NULL,
  CONSTRAINT pk_configuracao PRIMARY KEY (id)
);

CREATE TABLE usuario (
  id          INTEGER      NOT NULL,
  nm_usuario  VARCHAR(60)  NOT NULL,
  login       VARCHAR(30)  NOT NULL,
  senha       VARCHAR(100) NOT NULL,
  st_usuario  CHAR(1)      DEFAULT 'A' NOT NULL,
  CONSTRAINT pk_usuario PRIMARY KEY (id),
  CONSTRAINT uq_usuario_login UNIQUE (login),
  CONSTRAINT ck_usuario_st CHECK (st_usuario IN ('A','I'))
);

CREATE TABLE registro (
  chave  VARCHAR(100)
);

CREATE TABLE versao_bd (
  versao  INTEGER NOT NULL
);
CREATE TABLE versao_app (
  versao  BIGINT  NOT NULL
);

CREATE TABLE empresa (
  id              INTEGER      NOT NULL,
  dt_cadastro     DATE         NOT NULL,
  razao_social    VARCHAR(100) NOT NULL,
  cnpj            VARCHAR(14)  NOT NULL,
  insc_estadual   VARCHAR(20)  NOT NULL,
  cnae            INTEGER      DEFAULT 0 NOT NULL,
  logradouro      VARCHAR(60),
  nr_logradouro   VARCHAR(10),
  complemento     VARCHAR(50),
  bairro          VARCHAR(50),
  cep             VARCHAR(8),
  municipio       VARCHAR(100),
  uf              VARCHAR(2),
  telefone        VARCHAR(15),
  fax             VARCHAR(15),
  email           VARCHAR(100),
  site            VARCHAR(100),
  adota_lei       SMALLINT     DEFAULT 1 NOT NULL,
  nm_responsavel  VARCHAR(100),
  st_cnpj         VARCHAR(100),
  cliente_id      INTEGER      DEFAULT 0 NOT NULL,
  zenroren_id     INTEGER      DEFAULT 0 NOT NULL,
  CONSTRAINT pk_empresa PRIMARY KEY (id),
  CONSTRAINT uq_empresa_cnpj UNIQUE (cnpj)
);

CREATE TABLE for_cli (
  id               INTEGER      NOT NULL,
  id_empresa       INTEGER      NOT NULL,
  cd_for_cli       VARCHAR(14)  NOT NULL,
  razao_social     VARCHAR(100) NOT NULL,
  cnpj             VARCHAR(14)  NOT NULL,
  insc_estadual    VARCHAR(20),
  tp_for_cli       SMALLINT     NOT NULL,
  logradouro       VARCHAR(60),
  nr_logradouro    VARCHAR(10),
  complemento      VARCHAR(50),
  bairro           VARCHAR(50),
  cep              VARCHAR(8),
  municipio        VARCHAR(100),
  uf               VARCHAR(2),
  ddd              VARCHAR(3),
  telefone         VARCHAR(15),
  ramal            VARCHAR(5),
  fax              VARCHAR(15),
  celular          VARCHAR(15),
  email            VARCHAR(100),
  nr_log_cadastro  VARCHAR(20),
  CONSTRAINT pk_for_cli PRIMARY KEY (id)
);

CREATE TABLE produto (
  id                INTEGER       NOT NULL,
  id_empresa        INTEGER       NOT NULL,
  cd_produto        VARCHAR(14)   NOT NULL,
  ds_produto        VARCHAR(100)  NOT NULL,
  ncm               NUMERIC(13,0) DEFAULT 0 NOT NULL,
  nr_log_cadastro   VARCHAR(20),
  unidade_medida    VARCHAR(3),
  dt_aliq_inicial   DATE          NOT NULL,
  dt_aliq_final     DATE          NOT NULL,
  dt_st_inicial     DATE          NOT NULL,
  dt_st_final       DATE          NOT NULL,
  vl_aliquota_icms  NUMERIC(5,2)  DEFAULT 0 NOT NULL,
  CONSTRAINT pk_produto PRIMARY KEY (id)
);

CREATE TABLE equipamento_ecf (
  id                 INTEGER     NOT NULL,
  id_empresa         INTEGER     NOT NULL,
  numero_fabricacao  CHAR(20)    NOT NULL,
  numero_pdv         INTEGER     NOT NULL,
  descricao          VARCHAR(50) NOT NULL,
  CONSTRAINT pk_equipamento_ecf PRIMARY KEY (id)
);

CREATE TABLE reducao_z (
  id                            INTEGER       NOT NULL,
  id_equipamento_ecf            INTEGER       NOT NULL,
  data_emissao                  DATE          NOT NULL,
  numero_ordem_inicio           INTEGER       NOT NULL,
  numero_ordem_fim              INTEGER       NOT NULL,
  numero_contador_reducao_z     INTEGER       NOT NULL,
  valor_totalizador_dia_inicio  NUMERIC(18,2) NOT NULL,
  valor_totalizador_dia_fim     NUMERIC(18,2) NOT NULL,
  nr_log_cadastro               VARCHAR(20),
  CONSTRAINT pk_reducao_z PRIMARY KEY (id)
);

CREATE TABLE nf_entrada (
  id               INTEGER      NOT NULL,
  id_empresa       INTEGER      NOT NULL,
  id_for_cli       INTEGER      NOT NULL,
  serie            NUMERIC(3,0) DEFAULT 0 NOT NULL,
  nr_nota          NUMERIC(9,0) NOT NULL,
  dt_emissao       DATE         NOT NULL,
  nr_log_cadastro  VARCHAR(20),
  CONSTRAINT pk_nf_entrada PRIMARY KEY (id)
);

CREATE TABLE nf_entrada_itens (
  id                  INTEGER       NOT NULL,
  id_nf_entrada       INTEGER       NOT NULL,
  id_produto          INTEGER       NOT NULL,
  id_cfop             INTEGER       NOT NULL,
  vl_base_calc_st     NUMERIC(18,2) DEFAULT 0 NOT NULL,
  vl_base_op_propria  NUMERIC(18,2) DEFAULT 0 NOT NULL,
  qtd_produto         NUMERIC(18,3) DEFAULT 0 NOT NULL,
  CONSTRAINT pk_nf_entrada_itens PRIMARY KEY (id)
);

CREATE TABLE nf_saida (
  id               INTEGER      NOT NULL,
  id_empresa       INTEGER      NOT NULL,
  id_for_cli       INTEGER      NOT NULL,
  serie            NUMERIC(3,0) DEFAULT 0 NOT NULL,
  nr_nota          NUMERIC(9,0) NOT NULL,
  dt_emissao       DATE         NOT NULL,
  nr_log_cadastro  VARCHAR(20),
  id_reducao_z     INTEGER      DEFAULT 0 NOT NULL,
  especie          SMALLINT     DEFAULT 0 NOT NULL,
  CONSTRAINT pk_nf_saida PRIMARY KEY (id)
);

CREATE TABLE nf_saida_itens (
  id                     INTEGER       NOT NULL,
  id_nf_saida            INTEGER       NOT NULL,
  id_produto             INTEGER       NOT NULL,
  id_cfop                INTEGER       NOT NULL,
  vl_base_calculo_saida  NUMERIC(18,2) DEFAULT 0 NOT NULL,
  qtd_produto            NUMERIC(18,3) DEFAULT 0 NOT NULL,
  CONSTRAINT pk_nf_saida_itens PRIMARY KEY (id)
);

CREATE TABLE saldo_inicial (
  id                   INTEGER       NOT NULL,
  id_empresa           INTEGER       NOT NULL,
  id_produto           INTEGER       NOT NULL,
  dt_saldo             DATE          NOT NULL,
  qtd_produto          NUMERIC(18,3) DEFAULT 0 NOT NULL,
  vl_base_icms         NUMERIC(18,2) DEFAULT 0 NOT NULL,
  vl_base_op_propria   NUMERIC(18,2) DEFAULT 0 NOT NULL,
  nr_log_cadastro      VARCHAR(20),
  nr_cfop              INTEGER       DEFAULT 0 NOT NULL,
  nr_cfop_complemento  SMALLINT      DEFAULT 0 NOT NULL,
  CONSTRAINT pk_saldo_inicial PRIMARY KEY (id)

);

CREATE TABLE saldo_final (
  id              INTEGER       NOT NULL,
  id_empresa      INTEGER       NOT NULL,
  id_produto      INTEGER       NOT NULL,
  qtd_produto     NUMERIC(18,3) DEFAULT 0 NOT NULL,
  vl_unitario     NUMERIC(18,6) DEFAULT 0 NOT NULL,
  vl_total        NUMERIC(18,2) DEFAULT 0 NOT NULL,
  dt_saldo_final  DATE          NOT NULL

);

CREATE TABLE log_cadastro (
  id                     INTEGER      NOT NULL,
  id_empresa             INTEGER      NOT NULL,
  dt_importacao          DATE         NOT NULL,
  hr_importacao          VARCHAR(5)   NOT NULL,
  nm_arquivo             VARCHAR(255),
  qtd_reg_total          INTEGER      DEFAULT 0 NOT NULL,
  qtd_reg_corretos       INTEGER      DEFAULT 0 NOT NULL,
  qtd_reg_incorretos     INTEGER      DEFAULT 0 NOT NULL,
  tp_importacao          SMALLINT     NOT NULL,
  nr_log                 VARCHAR(20)  NOT NULL,
  ano_mes_referencia     INTEGER      NOT NULL,
  tp_cadastro            SMALLINT     NOT NULL,
  id_usuario_importacao  INTEGER      NOT NULL,
  dt_exclusao            DATE,
  hr_exclusao            VARCHAR(5),
  motivo_exclusao        VARCHAR(500),
  esta_cancelado         SMALLINT     DEFAULT 1 NOT NULL,
  id_usuario_exclusao    INTEGER,
  CONSTRAINT pk_log_cadastro PRIMARY KEY (id)
);

ALTER TABLE nf_entrada_itens ADD CONSTRAINT fk_nf_ent_it_nf FOREIGN KEY (id_nf_entrada) REFERENCES nf_entrada (id) ON DELETE CASCADE;
ALTER TABLE nf_saida_itens ADD CONSTRAINT fk_nf_sai_it_nf FOREIGN KEY (id_nf_saida) REFERENCES nf_saida (id) ON DELETE CASCADE;

SET TERM ^ ;
CREATE TRIGGER municipio_bi FOR municipio ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_municipio_id, 1); END^
CREATE TRIGGER cfop_bi FOR cfop ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_cfop_id, 1); END^
CREATE TRIGGER usuario_bi FOR usuario ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_usuario_id, 1); END^
CREATE TRIGGER empresa_bi FOR empresa ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_empresa_id, 1); END^
CREATE TRIGGER for_cli_bi FOR for_cli ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_for_cli_id, 1); END^
CREATE TRIGGER produto_bi FOR produto ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_produto_id, 1); END^
CREATE TRIGGER equipamento_ecf_bi FOR equipamento_ecf ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_equipamento_ecf_id, 1); END^
CREATE TRIGGER reducao_z_bi FOR reducao_z ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_reducao_z_id, 1); END^
CREATE TRIGGER nf_entrada_bi FOR nf_entrada ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_nf_entrada_id, 1); END^
CREATE TRIGGER nf_entrada_itens_bi FOR nf_entrada_itens ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_nf_entrada_itens_id, 1); END^
CREATE TRIGGER nf_saida_bi FOR nf_saida ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_nf_saida_id, 1); END^
CREATE TRIGGER nf_saida_itens_bi FOR nf_saida_itens ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_nf_saida_itens_id, 1); END^
CREATE TRIGGER saldo_inicial_bi FOR saldo_inicial ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_saldo_inicial_id, 1); END^
CREATE TRIGGER saldo_final_bi FOR saldo_final ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_saldo_final_id, 1); END^
CREATE TRIGGER log_cadastro_bi FOR log_cadastro ACTIVE BEFORE INSERT POSITION 0 AS
BEGIN IF (NEW.id IS NULL) THEN NEW.id = GEN_ID(gen_log_cadastro_id, 1); END^
SET TERM ; ^

COMMIT;

INSERT INTO uf (id, nm_uf, sigla) VALUES (11, 'Rondônia', 'RO');
INSERT INTO uf (id, nm_uf, sigla) VALUES (12, 'Acre', 'AC');
INSERT INTO uf (id, nm_uf, sigla) VALUES (13, 'Amazonas', 'AM');
INSERT INTO uf (id, nm_uf, sigla) VALUES (14, 'Roraima', 'RR');
INSERT INTO uf (id, nm_uf, sigla) VALUES (15, 'Pará', 'PA');
INSERT INTO uf (id, nm_uf, sigla) VALUES (16, 'Amapá', 'AP');
INSERT INTO uf (id, nm_uf, sigla) VALUES (17, 'Tocantins', 'TO');
INSERT INTO uf (id, nm_uf, sigla) VALUES (21, 'Maranhão', 'MA');
INSERT INTO uf (id, nm_uf, sigla) VALUES (22, 'Piauí', 'PI');
INSERT INTO uf (id, nm_uf, sigla) VALUES (23, 'Ceará', 'CE');
INSERT INTO uf (id, nm_uf, sigla) VALUES (24, 'Rio Grande do Norte', 'RN');
INSERT INTO uf (id, nm_uf, sigla) VALUES (25, 'Paraíba', 'PB');
INSERT INTO uf (id, nm_uf, sigla) VALUES (26, 'Pernambuco', 'PE');
INSERT INTO uf (id, nm_uf, sigla) VALUES (27, 'Alagoas', 'AL');
INSERT INTO uf (id, nm_uf, sigla) VALUES (28, 'Sergipe', 'SE');
INSERT INTO uf (id, nm_uf, sigla) VALUES (29, 'Bahia', 'BA');
INSERT INTO uf (id, nm_uf, sigla) VALUES (31, 'Minas Gerais', 'MG');
INSERT INTO uf (id, nm_uf, sigla) VALUES (32, 'Espírito Santo', 'ES');
INSERT INTO uf (id, nm_uf, sigla) VALUES (33, 'Rio de Janeiro', 'RJ');
INSERT INTO uf (id, nm_uf, sigla) VALUES (35, 'São Paulo', 'SP');
INSERT INTO uf (id, nm_uf, sigla) VALUES (41, 'Paraná', 'PR');
INSERT INTO uf (id, nm_uf, sigla) VALUES (42, 'Santa Catarina', 'SC');
INSERT INTO uf (id, nm_uf, sigla) VALUES (43, 'Rio Grande do Sul', 'RS');
INSERT INTO uf (id, nm_uf, sigla) VALUES (50, 'Mato Grosso do Sul', 'MS');
INSERT INTO uf (id, nm_uf, sigla) VALUES (51, 'Mato Grosso', 'MT');
INSERT INTO uf (id, nm_uf, sigla) VALUES (52, 'Goiás', 'GO');
INSERT INTO uf (id, nm_uf, sigla) VALUES (53, 'Distrito Federal', 'DF');

INSERT INTO configuracao (id, nm_configuracao, st_configuracao)
  VALUES (1, 'GERAR CODIGO CLIENTE/FORNECEDOR AUTOMATICAMENTE NA IMPORTACAO', 1);

/* The first user (id 1, protected by UsuarioBll): login admin, password admin, encrypted with
   the key of Util.criptografar. */
INSERT INTO usuario (id, nm_usuario, login, senha, st_usuario) VALUES (1, 'ADMINISTRADOR', 'admin', '1YF5Xo7vyVMWaiBdx+7mpA==', 'A');
SET GENERATOR gen_usuario_id TO 1;

COMMIT;

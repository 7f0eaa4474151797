-- Tables read and written by Fenbenix.SolviVel.DataAccess (MariaDB/MySQL).
CREATE TABLE IF NOT EXISTS organizacao (
  id INT AUTO_INCREMENT PRIMARY KEY,
  nome VARCHAR(100) NOT NULL,
  email VARCHAR(150) NOT NULL UNIQUE
);

CREATE TABLE IF NOT EXISTS sat_computador (
  guid CHAR(36) PRIMARY KEY,
  codigo_organizacao INT NOT NULL,
  numero_caixa SMALLINT UNSIGNED NOT NULL
);

CREATE TABLE IF NOT EXISTS sat_cupom (
  id INT AUTO_INCREMENT PRIMARY KEY,
  codigo_pedido INT NOT NULL,
  codigo_organizacao INT NOT NULL,
  nome_cliente VARCHAR(100) NULL,
  cpf VARCHAR(20) NULL,
  valor_total DECIMAL(12,2) NOT NULL,
  xml MEDIUMBLOB NOT NULL,
  numero_serie_sat INT NOT NULL,
  chave_cfe CHAR(44) NOT NULL,
  data_emissao DATETIME NOT NULL,
  numero_cupom INT NOT NULL,
  tipo_ambiente INT NOT NULL,
  situacao INT NOT NULL,
  xml_cancelamento MEDIUMBLOB NULL,
  data_cancelamento DATETIME NULL,
  INDEX (codigo_organizacao, data_emissao)
);

CREATE TABLE IF NOT EXISTS ibpt_aliquota (
  codigo VARCHAR(10) PRIMARY KEY,
  nacional_federal DECIMAL(7,2) NOT NULL,
  importado_federal DECIMAL(7,2) NOT NULL,
  estadual DECIMAL(7,2) NOT NULL
);

CREATE TABLE IF NOT EXISTS configuracao_fiscal (
  codigo_organizacao INT PRIMARY KEY,
  cnpj VARCHAR(18) NOT NULL DEFAULT '',
  inscricao_estadual VARCHAR(20) NOT NULL DEFAULT '',
  assinatura_ac_sat VARCHAR(344) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS pedido (
  id INT AUTO_INCREMENT PRIMARY KEY,
  codigo_organizacao INT NOT NULL,
  data DATETIME NOT NULL,
  valor_total DECIMAL(12,2) NOT NULL,
  INDEX (codigo_organizacao, data)
);

CREATE TABLE IF NOT EXISTS lancamento_financeiro (
  id INT AUTO_INCREMENT PRIMARY KEY,
  codigo_organizacao INT NOT NULL,
  data DATE NOT NULL,
  tipo INT NOT NULL,
  valor DECIMAL(12,2) NOT NULL
);

CREATE TABLE IF NOT EXISTS cliente (
  id INT AUTO_INCREMENT PRIMARY KEY,
  codigo_organizacao INT NOT NULL,
  nome VARCHAR(100) NOT NULL,
  telefone VARCHAR(20) NULL,
  email VARCHAR(150) NULL
);

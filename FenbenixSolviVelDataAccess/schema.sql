-- Tables read and written by Fenbenix.SolviVel.DataAccess (MariaDB/MySQL).
CREATE TABLE IF NOT EXISTS organizacao (
  id INT AUTO_INCREMENT PRIMARY KEY,
  nome VARCHAR(100) NOT NULL,
  email VARCHAR(150) NOT NULL UNIQUE
);

#!/usr/bin/env bash
# Installs what this checkout needs on Debian (as root), starts MariaDB on localhost and loads the schema.
set -euo pipefail
cd "$(dirname "$0")/.."
need=()
for cmd in mono:mono-complete xvfb-run:xvfb xauth:xauth mysqld:mariadb-server gcc:gcc npm:npm; do
  command -v "${cmd%%:*}" >/dev/null 2>&1 || [ -x "/usr/sbin/${cmd%%:*}" ] || need+=("${cmd#*:}")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS solvivel; CREATE USER IF NOT EXISTS 'solvivel'@'localhost' IDENTIFIED BY 'solvivel'; GRANT ALL ON solvivel.* TO 'solvivel'@'localhost';"
mysql solvivel < FenbenixSolviVelDataAccess/schema.sql
# Azure blob storage emulator for the backup upload service, on 127.0.0.1:10000.
[ -x .tools/node_modules/.bin/azurite-blob ] || npm install --prefix .tools --no-save azurite@3.37.0
if ! (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null; then
  mkdir -p .tools/azurite-data
  (.tools/node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --location .tools/azurite-data --skipApiVersionCheck >/dev/null 2>&1 &)
  for _ in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null && break; sleep 1; done
fi

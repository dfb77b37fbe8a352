#!/usr/bin/env bash
# Installs MariaDB where it is missing, starts it, and creates the plant database (mes.sql) and the
# local store (local.sql) anew, both reached by the user kiosk/kiosk that src/App.config names.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mariadb >/dev/null || ! command -v mysqld >/dev/null; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q mariadb-server
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
    service mariadb start
fi
mariadb <<'SQL'
DROP DATABASE IF EXISTS mes;
DROP DATABASE IF EXISTS kiosk_local;
CREATE DATABASE mes CHARACTER SET utf8mb4;
CREATE DATABASE kiosk_local CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'kiosk'@'localhost' IDENTIFIED BY 'kiosk';
GRANT ALL PRIVILEGES ON mes.* TO 'kiosk'@'localhost';
GRANT ALL PRIVILEGES ON kiosk_local.* TO 'kiosk'@'localhost';
SQL
mariadb mes < mes.sql
mariadb kiosk_local < local.sql

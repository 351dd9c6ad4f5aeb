#!/usr/bin/env bash
# 安装运行所需（Mono WinForms、Xvfb、中文字体、PostgreSQL），启动 PostgreSQL，
# 建立角色 gbmms 和数据库 gbmms（程序）、gbmms_test（测试）；新建的 gbmms 载入 db/schema.sql。
set -euo pipefail
cd "$(dirname "$0")"
need=()
for p in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth fonts-wqy-microhei postgresql; do
    dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
# 上次被强行结束的服务器留下的锁文件可能让第一次启动失败，故重试，仍不成则显示日志并退出
for i in $(seq 30); do
    su postgres -c "pg_isready -q" && break
    pg_ctlcluster $cluster start 2>/dev/null || sleep 2
done
su postgres -c "pg_isready -q" || { tail -5 /var/log/postgresql/postgresql-*.log; exit 1; }
psql_su() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt $*"; }
[ "$(psql_su "-c \"select 1 from pg_roles where rolname = 'gbmms'\"")" = 1 ] \
    || psql_su "-c \"create role gbmms login password 'gbmms'\""
for db in gbmms gbmms_test; do
    if [ "$(psql_su "-c \"select 1 from pg_database where datname = '$db'\"")" != 1 ]; then
        psql_su "-c \"create database $db owner gbmms\""
        if [ $db = gbmms ]; then
            PGPASSWORD=gbmms psql -v ON_ERROR_STOP=1 -q -h localhost -U gbmms -d gbmms -f db/schema.sql
        fi
    fi
done
echo "setup done"

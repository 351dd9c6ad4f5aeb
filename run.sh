#!/usr/bin/env bash
# 启动程序：./run.sh USER ROLE DIALOG [KEY [NAME]]；没有显示器时在 xvfb-run 下运行
set -e
cd "$(dirname "$0")"
exe=src/bin/Debug/net48/CalmeVik.GBMMS.Windows.BaseCommon.exe
[ -f "$exe" ] || dotnet build src -v q -nologo >/dev/null
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a mono "$exe" "$@"
fi
exec mono "$exe" "$@"

#!/usr/bin/env bash
# 準備・ビルド・テスト：足りないパッケージを入れ、PostgreSQL を起こして db/ を読み直し、
# ビルドして Xvfb の上でテストを流す。
set -euo pipefail
cd "$(dirname "$0")"

missing=""
for p in mono-complete xvfb fonts-ipafont-gothic postgresql; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi

pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
su postgres -c "psql -qtAc \"select 1 from pg_roles where rolname = 'torrelio'\"" | grep -q 1 \
    || su postgres -c "psql -qc \"create role torrelio login password 'torrelio'\""
su postgres -c "dropdb --if-exists --force torrelio && createdb -O torrelio torrelio"
PGPASSWORD=torrelio psql -h localhost -U torrelio -d torrelio -q -v ON_ERROR_STOP=1 -f db/schema.sql -f db/data.sql

dotnet build tests/tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/tests.dll -noshadow -maxthreads 1 | tee /tmp/torrelio-tests.log || status=$?
grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*" /tmp/torrelio-tests.log | tail -1 \
    | awk -F'[:,] *' '{ printf "tests: %d passed, %d failed\n", $2 - $4 - $6, $4 + $6 }'
exit $status

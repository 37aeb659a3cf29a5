#!/usr/bin/env bash
# Builds the program and the SQL Server stand-in, starts the stand-in on 127.0.0.1:1433 (database
# files in ./data, created from db/schema.sql on first start), then runs the program under Mono
# (under xvfb-run when there is no display). The stand-in stops when the program exits.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/SynIDCardAPI/libSynIDCardAPI.so stubs/SynIDCardAPI/SynIDCardAPI.c
export LD_LIBRARY_PATH="$PWD/stubs/SynIDCardAPI${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
dotnet build stubs/SqlServer -o .build/sqlserver -v q -nologo
dotnet build src -v q -nologo
: > .build/sqlserver.log
dotnet .build/sqlserver/SqlServer.dll --port 1433 --data "${ERP_DATA:-data}" --schema db/schema.sql \
    --schema UFDATA_001_2015=stubs/SqlServer/u8-schema.sql 2> .build/sqlserver.log &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until grep -q listening .build/sqlserver.log; do sleep 0.2; kill -0 $server || { cat .build/sqlserver.log; exit 1; }; done
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/WindowsFormsApplication1.exe
else
    xvfb-run -a mono src/bin/Debug/net48/WindowsFormsApplication1.exe
fi

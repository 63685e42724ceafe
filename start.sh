#!/bin/sh
# Builds the program, prepares the run folder (run/) from src/schema on the first start, and
# starts the program there under Mono.
set -e
cd "$(dirname "$0")"
dotnet build src/App.csproj -nologo -v q -o build
if [ ! -d run ]; then
  d=run/C:/PocketSMM
  mkdir -p "$d"
  printf 'C:\\PocketSMM\\sistem.mdb\r\n' > "$d/pocketsirket.txt"
  sqlite3 "$d/sistem.mdb" < src/schema/system.sql
  sqlite3 "$d/Blank.eski" < src/schema/company.sql
  cat src/schema/company.sql src/schema/sample.sql | sqlite3 "$d/Ornek.bgn"
fi
cd run
MONO_IOMAP=all exec mono ../build/App.exe

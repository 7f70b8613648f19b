#!/usr/bin/env bash
# Starts the SQL Server stand-in (stubs/SqlServer) when it isn't listening: ensures its private PostgreSQL
# cluster (Debian's postgresql package) runs and holds the stand-in's role, builds the stand-in if needed,
# starts it in the background and waits until it accepts connections. Settings: SqlServer.conf beside this.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../.." && pwd)"
conf="$here/SqlServer.conf"
get() { sed -n "s/^$1=//p" "$conf" | head -1; }
port=$(get port); cluster=$(get pg_cluster); pgport=$(get pg_port); pguser=$(get pg_user); pgpass=$(get pg_password)
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if ! listening "$pgport"; then
  ver=$(ls /usr/lib/postgresql | sort -V | tail -1)
  pg_lsclusters -h | awk '{print $1" "$2}' | grep -qx "$ver $cluster" || pg_createcluster "$ver" "$cluster" -p "$pgport" >/dev/null
  pg_ctlcluster "$ver" "$cluster" start
  for _ in $(seq 60); do listening "$pgport" && break; sleep 0.5; done
  runuser -u postgres -- psql -p "$pgport" -qtAc "SELECT 1 FROM pg_roles WHERE rolname = '$pguser'" | grep -q 1 ||
    runuser -u postgres -- psql -p "$pgport" -qc "CREATE ROLE $pguser LOGIN SUPERUSER PASSWORD '$pgpass'"
fi

if ! listening "$port"; then
  dll="$root/bin/SqlServer/SqlServer.dll"
  [ -f "$dll" ] || dotnet build "$here/SqlServer.csproj" -nologo -v q -clp:ErrorsOnly
  mkdir -p "$root/bin/SqlServer"
  nohup dotnet "$dll" "$conf" >>"$root/bin/SqlServer/SqlServer.log" 2>&1 &
  for _ in $(seq 120); do listening "$port" && break; sleep 0.5; done
  listening "$port" || { echo "The SQL Server stand-in did not start; see bin/SqlServer/SqlServer.log" >&2; exit 1; }
fi

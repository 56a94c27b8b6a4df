#!/usr/bin/env bash
# Starts the stand-ins in stubs/: the directory (OpenLDAP's slapd on 127.0.0.1:389, afresh from
# stubs/directory/users.ldif at every start) and, once, the cloud API with Sentry's ingest
# (stubs/cloud_api.py on 127.0.0.1:8085, with the token that settings.ini holds).
set -euo pipefail
stubs="$(cd "$(dirname "$0")" && pwd)"
data=/var/tmp/domain_connector_stubs
port=8085

if [ ! -x /usr/sbin/slapd ] || ! command -v ldapsearch >/dev/null; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq slapd ldap-utils >/dev/null
fi
mkdir -p "$data"

# The directory: stop the slapd of an earlier start, then begin again from the two users.
if [ -f "$data/slapd.pid" ]; then
  pid="$(cat "$data/slapd.pid")"
  if [ "$(cat "/proc/$pid/comm" 2>/dev/null)" = slapd ]; then
    kill "$pid"
    while [ -e "/proc/$pid" ]; do sleep 0.1; done
  fi
fi
rm -rf "$data/db" && mkdir -p "$data/db"
sed "s|@STUBS@|$stubs|g; s|@DATA@|$data|g" "$stubs/directory/slapd.conf" > "$data/slapd.conf"
/usr/sbin/slapadd -q -f "$data/slapd.conf" -l "$stubs/directory/users.ldif"
/usr/sbin/slapd -f "$data/slapd.conf" -h "ldap://127.0.0.1:389/" </dev/null >/dev/null 2>&1
for _ in $(seq 100); do
  ldapsearch -x -H ldap://127.0.0.1:389 -b dc=localhost -s base >/dev/null 2>&1 && break
  sleep 0.1
done

# The cloud API: started once, left running for later starts.
if ! curl -s -o /dev/null "http://127.0.0.1:$port/stub/handled"; then
  token="$(sed -n 's/^token=//p' "$stubs/../003_DomainConnector/settings.ini" | tr -d '\r')"
  nohup python3 "$stubs/cloud_api.py" "$port" "$token" </dev/null >"$data/cloud_api.log" 2>&1 &
  for _ in $(seq 100); do
    curl -s -o /dev/null "http://127.0.0.1:$port/stub/handled" && break
    sleep 0.1
  done
fi
echo "stand-ins up: directory on ldap://127.0.0.1:389 (dc=localhost), cloud API on http://127.0.0.1:$port"

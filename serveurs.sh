#!/usr/bin/env bash
# serveurs.sh start : construit tout, démarre PostgreSQL (base sav, schéma chargé), puis
#   fastcgi-mono-server4 derrière nginx sur http://localhost:80 ;
# serveurs.sh stop : arrête les serveurs par leur PID ;
# serveurs.sh test : start, tous les tests, stop.
set -euo pipefail
ici=$(cd "$(dirname "$0")" && pwd)
run="$ici/.run"
pgdata=/tmp/backend-sav-pg
pgbin=/usr/lib/postgresql/15/bin

postgres() {
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

demarrer() {
  dotnet build "$ici/BackEnd.slnx" -nologo -v q
  for app in site WS_NorreRa; do cp /usr/lib/mono/4.5/Facades/netstandard.dll "$ici/$app/bin/"; done
  mkdir -p "$run"
  rm -rf "$pgdata"; mkdir -p "$pgdata"
  [ "$(id -u)" = 0 ] && chown postgres "$pgdata"
  postgres "$pgbin/initdb" -D "$pgdata" -U postgres -A trust >/dev/null
  postgres "$pgbin/pg_ctl" -D "$pgdata" -l "$pgdata/log" -o "-h 127.0.0.1 -p 5433 -k /tmp" -w start >/dev/null
  psql -h 127.0.0.1 -p 5433 -U postgres -q -c "CREATE DATABASE sav"
  psql -h 127.0.0.1 -p 5433 -U postgres -q -d sav -v ON_ERROR_STOP=1 -f "$ici/DAL_NorreRa/schema.sql"
  cd "$run"
  setsid sh -c 'echo $$ >fastcgi.pid; exec fastcgi-mono-server4 "$@"' fastcgi \
    /socket=tcp:127.0.0.1:9000 "/applications=/:$ici/site,/DevDays2004/WS_Service:$ici/WS_NorreRa" \
    </dev/null >fastcgi.log 2>&1 &
  nginx -p "$run/" -c "$ici/nginx.conf"
  for i in $(seq 120); do
    curl -sf -o /dev/null http://localhost/DevDays2004/WS_Service/SAV.asmx && return 0
    sleep 1
  done
  echo "le service ne répond pas" >&2; return 1
}

arreter() {
  [ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" || true
  [ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" || true
  [ -f "$pgdata/postmaster.pid" ] && postgres "$pgbin/pg_ctl" -D "$pgdata" -m fast stop >/dev/null || true
  rm -f "$run/nginx.pid" "$run/fastcgi.pid"
}

case "${1:-}" in
  start) demarrer ;;
  stop) arreter ;;
  test)
    arreter
    demarrer
    # écran X virtuel : numéro de départ pris au hasard, sans contrôle d'accès ; erreurs de Xvfb montrées en cas d'échec
    r=0; xvfb-run -a -n $((100 + $$ % 900)) -s "-ac -screen 0 1280x1024x24" -e "$run/xvfb.log" \
      dotnet test "$ici/BackEnd.slnx" --no-build || r=$?
    [ $r = 0 ] || cat "$run/xvfb.log" >&2
    arreter; exit $r ;;
  *) echo "usage : $0 start|stop|test" >&2; exit 2 ;;
esac

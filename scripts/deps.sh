# Debian packages to build, test and serve the site. Source it, then: deps_install [extra packages]
DEPS="nginx mono-fastcgi-server4 mono-complete unixodbc unixodbc-dev libsqliteodbc sqlite3 gcc make python3-aiosmtpd"
deps_install() {
  local p missing=
  for p in $DEPS "$@"; do
    [ "$(dpkg-query -W -f='${db:Status-Status}' "$p" 2>/dev/null)" = installed ] || missing="$missing $p"
  done
  [ -z "$missing" ] || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing; }
}

#!/bin/bash
# Stand-ins, on this machine only, for the servers that the price guide reaches:
# - the online price database: a local MariaDB server on 127.0.0.1:3307 with the database
#   guiadeprecios, its user and the table of src/Norrelin/GuiadePrecios/GuiadePrecios.sql;
# - the mail server: smtp_servidor.py on localhost:2525, whose certificate is made here and
#   trusted by Mono for this user.
# What they write stays in .servidores/ (data, mail as .eml in correo/, event log in eventos/).
# Usage: stubs/servidores.sh start|stop [mariadb|smtp]
raiz=$(cd "$(dirname "$0")/.." && pwd)
dir=$raiz/.servidores
sock=$dir/mysqld.sock
mkdir -p "$dir/correo" "$dir/eventos"

mariadb_start() {
    nuevo=
    if [ ! -d "$dir/data" ]; then
        mariadb-install-db --no-defaults --user=root --datadir="$dir/data" --auth-root-authentication-method=normal --skip-test-db >"$dir/install.log" 2>&1 || return 1
        nuevo=1
    fi
    /usr/sbin/mariadbd --no-defaults --user=root --datadir="$dir/data" --socket="$sock" --pid-file="$dir/mysqld.pid" \
        --port=3307 --bind-address=127.0.0.1 --log-error="$dir/error.log" --skip-log-bin \
        --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >/dev/null 2>&1 &
    for i in $(seq 100); do
        mariadb-admin --no-defaults -uroot --socket="$sock" ping >/dev/null 2>&1 && break
        sleep 0.2
    done
    [ -z "$nuevo" ] && return 0
    mariadb --no-defaults -uroot --socket="$sock" -e "CREATE DATABASE guiadeprecios;
        CREATE USER 'guiadeprecios'@'127.0.0.1' IDENTIFIED BY 'guiadeprecios';
        GRANT ALL ON guiadeprecios.* TO 'guiadeprecios'@'127.0.0.1';" &&
    mariadb --no-defaults -uroot --socket="$sock" guiadeprecios < "$raiz/src/Norrelin/GuiadePrecios/GuiadePrecios.sql"
}

smtp_start() {
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout "$dir/key.pem" -out "$dir/cert.pem" -subj "/CN=localhost" \
        -addext "subjectAltName=DNS:localhost,DNS:127.0.0.1,IP:127.0.0.1" 2>/dev/null || return 1
    confianza=~/.config/.mono/new-certs/Trust
    mkdir -p $confianza
    cp "$dir/cert.pem" $confianza/$(openssl x509 -in "$dir/cert.pem" -noout -subject_hash).0
    /usr/bin/python3 "$raiz/stubs/smtp_servidor.py" "$dir" 2525 >"$dir/smtp.log" 2>&1 &
    echo $! >"$dir/smtp.pid"
    for i in $(seq 50); do
        (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null && return 0
        sleep 0.2
    done
    return 1
}

mariadb_stop() {
    mariadb-admin --no-defaults -uroot --socket="$sock" shutdown 2>/dev/null || true
}

smtp_stop() {
    [ -f "$dir/smtp.pid" ] && kill $(cat "$dir/smtp.pid") 2>/dev/null
    rm -f "$dir/smtp.pid"
}

case "$1" in
    start|stop)
        for servidor in ${2:-mariadb smtp}; do
            ${servidor}_$1 || { echo "servidores.sh: $servidor $1 failed" >&2; exit 1; }
        done ;;
    *) echo "Usage: $0 start|stop [mariadb|smtp]" >&2; exit 2 ;;
esac

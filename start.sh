#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL, builds src/bin and serves src/ on http://127.0.0.1:8080/.
set -e
cd "$(dirname "$0")"
pkgs="mono-complete mono-fastcgi-server4 nginx postgresql"
dpkg -s $pkgs > /dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $pkgs; }
service postgresql start
su postgres -c "psql -c \"ALTER USER postgres PASSWORD 'postgres'\""
dotnet build WebOfferSystem.Core -o src/bin
cat > /etc/nginx/sites-enabled/levge <<END
server {
    listen 127.0.0.1:8080;
    root $PWD/src;
    location / {
        fastcgi_pass 127.0.0.1:9000;
        include /etc/nginx/fastcgi.conf;
    }
}
END
nginx -s reload || nginx
exec fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000

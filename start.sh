#!/bin/sh
# Builds the page, starts MariaDB, the FastCGI server and nginx: http://localhost:8080/ADMIN.aspx
set -e
cd "$(dirname "$0")"
dotnet build src
service mariadb start
mysql < schema.sql
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
exec nginx -c "$PWD/nginx.conf" -g 'daemon off;'

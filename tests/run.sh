#!/bin/bash
# Starts the site, tests the admin page's jobs over HTTP from empty tables, then stops what it started.
cd "$(dirname "$0")/.."
./start.sh > /tmp/admin-site.log 2>&1 &
site=$!
for i in $(seq 120); do curl -sf localhost:8080/ADMIN.aspx > /dev/null && break; sleep 2; done
mysql invoice -e 'DELETE FROM invoicetemp; DELETE FROM invoicestaff'
passed=0 failed=0
check() {
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$2', expected '$3'"; fi
}
call() { curl -s -H 'Content-Type: application/json' -d "$2" localhost:8080/ADMIN.aspx/$1; }
template() { call Templatea "{\"Tempname\":\"$1\",\"proname\":\"Web\",\"prodes\":\"Site\",\"proprice\":\"12.50\"}"; }
tempid() { mysql -N invoice -e "SELECT TempID FROM invoicetemp WHERE Tempname='$1'"; }

check "add template" "$(template Alpha)" '{"d":"Template Added"}'
check "first TempID" "$(tempid Alpha)" 1
check "grid lists it" "$(curl -s localhost:8080/ADMIN.aspx | grep -c '<td>Alpha</td><td>1</td><td>Web</td><td>Site</td><td>12.50</td>')" 1
check "same name" "$(template Alpha)" '{"d":"Already Exited"}'
mysql invoice -e "INSERT INTO invoicetemp (Tempname, TempID) VALUES ('Nine', 9)"
template Beta > /dev/null; template Gamma > /dev/null
check "next after 9" "$(tempid Beta)" 10
check "next after 10, not by text" "$(tempid Gamma)" 11
check "delete" "$(call delete '{"Tempname":"Beta"}')" '{"d":"Deleted the template"}'
check "delete missing" "$(call delete '{"Tempname":"Beta"}')" '{"d":"Cannot Delete"}'
staff='{"staffid":"S7","staffname":"Mei Lin","staffnric":"S1234567A","staffcontact":"91234567","staffpass":"secret"}'
check "add staff" "$(call Staff "$staff")" '{"d":"WELCOME TO NORTHWINDLY"}'
check "staff row" "$(mysql -N invoice -e 'SELECT staffid, staffname, staffnric, staffcontact, staffpass FROM invoicestaff')" "$(printf 'S7\tMei Lin\tS1234567A\t91234567\tsecret')"
check "same staff id" "$(call Staff "$staff")" '{"d":"Already Exited"}'
check "connections closed" "$(mysql -N -e "SHOW STATUS LIKE 'Threads_connected'" | cut -f2)" 1

kill $site; pkill -f "applications=/:$PWD/src"; service mariadb stop > /dev/null
echo "$passed passed, $failed failed"
[ $failed = 0 ]

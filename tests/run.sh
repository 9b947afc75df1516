#!/bin/bash
# Runs the built client as a user would; build it first with `dotnet build src`.
passed=0 failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1"; printf '%s\n' "$2"; fi; }
client() { (printf "$1"; sleep ${2:-5}) | timeout 4 dotnet src/bin/Debug/net10.0/Client.dll; }

out=$(client '' | head -2 | grep -c '^Failed to connect: Connection refused')
check "a failed connection is reported and tried again" "$out" 2

python3 stubs/server.py & server=$!
for i in $(seq 50); do (: </dev/tcp/127.0.0.1/5565) 2>/dev/null && break; sleep 0.1; done
out=$(client 'hello\ntwo words here\n')
out2=$(client 'last\n' 0)
kill $server
check "each line is sent and its reply printed" "$out" $'Sending messeage\nhello\nSending messeage\ntwo words here'
check "the end of input ends the client" "$out2" $'Sending messeage\nlast'

echo "$passed passed, $failed failed"
[ $failed = 0 ]

#!/bin/bash
# Builds syderex, installs it with Mono's InstallUtil twice, and checks the start, the logged failed start and the stop.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q || exit 1
export TMPDIR=$(mktemp -d) MONO_EVENTLOG_TYPE=local:$(mktemp -d)
passed=0 failed=0
wait_for() { for i in $(seq 50); do eval "$1" && return; sleep 0.2; done; }
check() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
cd bin/Debug/net48
mono /usr/lib/mono/4.5/installutil.exe syderex.exe
wait_for '[ -s $TMPDIR/syderex.lock ]'
pid=$(cat $TMPDIR/syderex.lock)
check "installing starts the service" 'ps -o args= -p "$pid" | grep -q mono-service.exe'
mono /usr/lib/mono/4.5/installutil.exe syderex.exe
check "a start that fails is logged" '(for l in "EntryType: 2" "Source: syderex" "InstanceID: 100" "Category: 1001" "Unable to start iLO Passthrough Service."; do grep -qraF "$l" ${MONO_EVENTLOG_TYPE#local:} || exit 1; done)'
sleep 2; kill "$pid"
wait_for '! kill -0 "$pid" 2>/dev/null'
check "the service stops" '! kill -0 "$pid" 2>/dev/null && [ ! -e $TMPDIR/syderex.lock ]'
echo "$passed passed, $failed failed"
[ $failed = 0 ]

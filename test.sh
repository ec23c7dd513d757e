#!/usr/bin/env bash
# Builds the example, runs it on a temporary install folder and checks what Commit did.
set -u
cd "$(dirname "$0")"
dotnet build example >/dev/null || { echo "build failed"; exit 1; }
dir=$(mktemp -d)/
trap 'rm -rf "$dir"' EXIT
leftovers=$(grep -o '"{0}[^"]*"' src/Installer1.cs | tr -d '"' | sed 's/{0}//')
for f in $leftovers other.txt readme.rtf; do touch "$dir$f"; done
passed=0 failed=0
check() { if [ "$2" = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
start() { MONO_LOG_LEVEL=debug MONO_LOG_MASK=io-layer-process mono example/bin/Debug/net48/Example.exe "$dir" 2>&1; }

out=$(start)
fault=0; for f in $leftovers; do [ -e "$dir$f" ] && fault=1; done
[ "$(echo $leftovers | wc -w)" = 4 ] && [ -e "${dir}other.txt" ] || fault=1
check "cleanup: the four leftover files are removed, others stay" $fault
echo "$out" | grep -qF "Exec prog [${dir}readme.rtf]"; check "readme: Commit starts TARGETDIR's readme.rtf" $?

rm "${dir}readme.rtf"
start | grep -q "Win32Exception.*Cannot find the specified file"; check "error path: a missing readme.rtf fails Commit" $?

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]

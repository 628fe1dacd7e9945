#!/usr/bin/env bash
# Runs the example on a script (default: script.txt beside this file) in a fresh temporary folder,
# with the stand-ins set up: a client table for stubs/PSDBAccess, the service stand-in on port 8631.
set -e
here=$(cd "$(dirname "$0")" && pwd)
script=$(realpath "${1:-$here/script.txt}")
dotnet build "$here/Example.csproj" -nologo -v q >/dev/null
dotnet build "$here/../stubs/ServiceStandIn/ServiceStandIn.csproj" -nologo -v q >/dev/null
work=$(mktemp -d)
mkdir -p "$work/temp"
printf 'TempFolder=%s/temp/\nSaveLocation=%s/docs\nUseDMS=0\nClient=G-1|1001|ann.11i|0|\nClient=G-2|1002|bob.11i|0|Preparer 2\n' \
  "$work" "$work" > "$work/clients.txt"
echo "proforma of Ann" > "$work/temp/G-1.exm"
echo "result of a job" > "$work/result.zip"
echo "wages 50000" > "$work/w2.txt"
export PSDBACCESS_DATA="$work/clients.txt" MONO_IOMAP=all
cd "$work"
mono "$here/../stubs/ServiceStandIn/bin/Debug/net48/ServiceStandIn.exe" 8631 >standin.log 2>&1 &
trap "kill $!" EXIT
sleep 1
xvfb-run -a mono "$here/bin/Debug/net48/Example.exe" "$script"

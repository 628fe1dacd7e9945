#!/usr/bin/env bash
# Runs the example on a script (default: script.txt beside this file) in a fresh temporary folder,
# with the stand-ins set up: a client table for stubs/PSDBAccess, the service stand-in on port 8631,
# the metrics folder of stubs/QuickBase, and the input files (make_inputs.py).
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
echo "<CLIENT><NAME>Lee</NAME></CLIENT>" > "$work/proforma.xml"
(cd "$work" && python3 "$here/make_inputs.py")
export PSDBACCESS_DATA="$work/clients.txt" QUICKBASE_FOLDER="$work/metrics" MONO_IOMAP=all WORK="$work"
cd "$work"
mono "$here/../stubs/ServiceStandIn/bin/Debug/net48/ServiceStandIn.exe" 8631 >standin.log 2>&1 &
trap "kill $!" EXIT
sleep 1
# Windows open on the display, or under Xvfb where there is none.
run=(mono "$here/bin/Debug/net48/Example.exe" "$script")
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a "${run[@]}"; fi

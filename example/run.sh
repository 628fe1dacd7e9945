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
# The turn-away the service stand-in announces: the Fido service turns requests away, the scan service is open.
echo "The Fido service is down for maintenance until 6 PM." > "$work/turnaway-fido.txt"
(cd "$work" && python3 "$here/make_inputs.py")
# The scanner's folder (stubs/WIA) and the DMS program's client folders (stubs/DMSAPI).
mkdir -p "$work/picked" "$work/scanner" "$work/desktop" "$work/dms/Lee, Ann/TY10" "$work/dms/Ray, Bob" "$work/dms/Ray, Bo"
cp "$work/bw300.tif" "$work/scanner/page1.tif"; cp "$work/bw300.tif" "$work/scanner/page2.tif"
cp "$work/bw300.tif" "$work/dms/Lee, Ann/w2.tif"; cp "$work/colour.tif" "$work/dms/Ray, Bob/1099.tif"
cp "$work/bw300.tif" "$work/dms/Ray, Bo/k1.tif"
printf 'Folder_ID=1\nTax_ID=123-45-6789\nImport_ID={U-42}\nPassword=pw\n' > "$work/dms/Lee, Ann/.dmsfolder"
printf 'Folder_ID=2\nTax_ID=987-65-4321\n' > "$work/dms/Ray, Bob/.dmsfolder"
printf 'Folder_ID=3\nTax_ID=987-65-4321\n' > "$work/dms/Ray, Bo/.dmsfolder"
# Where the system has no file manager opener, one that says what it would open.
if ! command -v xdg-open >/dev/null; then
  mkdir -p "$work/bin"; printf '#!/bin/sh\necho "the file manager opens $1"\n' > "$work/bin/xdg-open"
  chmod +x "$work/bin/xdg-open"; export PATH="$work/bin:$PATH"
fi
# WITH_DMS=1 registers the DMS stand-in as installed, in this run's own Mono registry.
if [ "${WITH_DMS:-}" = 1 ]; then
  reg="$work/.mono/registry/CurrentUser/software/lacerte/dms"; mkdir -p "$reg"
  printf '<values><value name="Program" type="string">%s</value></values>\n' "$here/bin/Debug/net48/DMSAPI.dll" > "$reg/values.xml"
fi
export XAUTHORITY="${XAUTHORITY:-$HOME/.Xauthority}"
export PSDBACCESS_DATA="$work/clients.txt" QUICKBASE_FOLDER="$work/metrics" MONO_IOMAP=all WORK="$work" \
  HOME="$work" XDG_DESKTOP_DIR="$work/desktop" DMS_FOLDER="$work/dms" WIA_SCANNER_FOLDER="$work/scanner"
cd "$work"
mono "$here/../stubs/ServiceStandIn/bin/Debug/net48/ServiceStandIn.exe" 8631 >standin.log 2>&1 &
trap "kill $!" EXIT
sleep 1
# Windows open on the display, or under Xvfb where there is none.
run=(mono "$here/bin/Debug/net48/Example.exe" "$script")
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a "${run[@]}"; fi

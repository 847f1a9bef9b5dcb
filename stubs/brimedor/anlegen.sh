#!/usr/bin/env bash
# Stand-in for a BRIMEDOR installation, for the setup wizard and the settings: it makes, in
# the folder given (an untracked place), Ini/BRIMEDOR.ini whose [Pfade] INI names the folder
# Daten/, whose BRIMEDOR.ini holds [Pfade] ELFE, the folder ELFE/.
#   stubs/brimedor/anlegen.sh /tmp/BRIMEDOR
set -eu
ziel=$(mkdir -p "$1" && cd "$1" && pwd)
mkdir -p "$ziel/Ini" "$ziel/Daten" "$ziel/ELFE"
printf '[Pfade]\r\nINI=%s/Daten/\r\n' "$ziel" > "$ziel/Ini/BRIMEDOR.ini"
printf '[Pfade]\r\nELFE=%s/ELFE/\r\n' "$ziel" > "$ziel/Daten/BRIMEDOR.ini"
echo "BRIMEDOR stand-in in $ziel"

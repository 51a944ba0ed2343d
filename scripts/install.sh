#!/bin/bash
# Installs what the build, the tests and the start need and the machine lacks, from Debian's packages only.
# The .NET SDK is on the machine already. fonts-wqy-zenhei draws the screens' Chinese captions.
set -euo pipefail
MISSING=()
for p in mono-complete xvfb xauth mariadb-server fonts-wqy-zenhei; do
    dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || MISSING+=("$p")
done
[ ${#MISSING[@]} -eq 0 ] && exit 0
SUDO=""; [ "$(id -u)" != 0 ] && SUDO=sudo
export DEBIAN_FRONTEND=noninteractive
$SUDO apt-get update
$SUDO apt-get install -y "${MISSING[@]}"

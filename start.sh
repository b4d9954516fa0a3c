#!/usr/bin/env bash
# Builds the editor (incrementally) and starts it under Mono, with what Windows would have given it:
# the registry key HKLM\SOFTWARE\Microsoft, the stand-in vendor site reached through http_proxy, and
# stubs/ on PATH for the iexplore.exe stand-in.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/src/Smarcha.csproj" --nologo -v q >&2
mkdir -p "${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft"
port="${VENDOR_SITE_PORT:-18631}"
python3 "$here/stubs/vendor_site.py" "${LATEST_VERSION:-1.5}" "$port" &
site=$!
trap 'kill $site 2>/dev/null' EXIT
export http_proxy="http://127.0.0.1:$port" PATH="$here/stubs:$PATH"
cd "$here/src/bin/Debug/net48"
mono Smarcha.exe "$@"

#!/usr/bin/env bash
# Starts the program under the current DISPLAY (build it first: see README.md).
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
export PATH="$top/stubs/hosts:$PATH"
[ -x "$top/stubs/timezones/fill" ] && "$top/stubs/timezones/fill"
exec mono "$top/002_IxroRixPIM/bin/Debug/net48/IxroRixPIM.exe" "$@"

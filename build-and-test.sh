#!/usr/bin/env bash
# Builds every project of the solution (the stubs' kernel32 shim with gcc too) and runs every test
# under Mono and Xvfb, with the shim preloaded.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SuperAgilis.slnx
LD_PRELOAD="$PWD/stubs/kernel32/kernel32.so" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
    dotnet test SuperAgilis.slnx --no-build

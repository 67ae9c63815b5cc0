#!/usr/bin/env bash
# Serves one controller stand-in on a pseudo-terminal linked at the given name, so that the
# program's port lists show it. Usage: start-controller.sh /dev/ttyUSB0 CONEX-SAG-LS32P
# Runs until killed; the link is removed when it ends.
here=$(cd "$(dirname "$0")" && pwd)
exec socat PTY,link="$1",raw,echo=0 EXEC:"mono $here/ControllerStandIn/bin/Debug/net48/ControllerStandIn.exe $2"

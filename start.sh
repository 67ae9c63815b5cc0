#!/usr/bin/env bash
# Starts two controller stand-ins (X: CONEX-SAG-LS32P with encoder on /dev/ttyUSB0, Y: CONEX-SAG-LS16
# without on /dev/ttyUSB1), then the program under Mono (under Xvfb where there is no display), and
# stops the stand-ins when the program ends.
cd "$(dirname "$0")"
stubs/start-controller.sh /dev/ttyUSB0 CONEX-SAG-LS32P & X=$!
stubs/start-controller.sh /dev/ttyUSB1 CONEX-SAG-LS16 & Y=$!
trap 'kill $X $Y 2>/dev/null' EXIT
run=(); [ -z "${DISPLAY:-}" ] && run=(xvfb-run -a -s "-screen 0 1280x1024x24")
cd SuperAgilisGUI/bin/Debug/net48
LD_PRELOAD="$OLDPWD/stubs/kernel32/kernel32.so" MONO_IOMAP=all "${run[@]}" mono SuperAgilisGUI.exe

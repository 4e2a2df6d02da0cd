#!/bin/sh
# Starts one part of this project from its build output (build it first, see README.md):
#   ./start.sh selleMex   the configuration utility, with the MQTT broker and the mms-stack stand-in
#   ./start.sh service    the card service, under the service control manager stand-in
#   ./start.sh install    Mono's installutil on the service, with the command-shell stand-in on PATH
set -e
root=$(cd "$(dirname "$0")" && pwd)
service="$root/stubs/scm/bin/Debug/net48"
case "$1" in
selleMex)
    pgrep -x mosquitto > /dev/null || mosquitto -d -p 1883
    pgrep -f mms-stack.sh > /dev/null || "$root/stubs/mms-stack/mms-stack.sh" &
    mkdir -p /usr/share/Selmeria/mxHsrPrp
    cd "$root/001_selleMex/bin/Debug/net48"
    MONO_IOMAP=all exec mono selleMex.exe ;;
service)
    cd "$service"
    [ -f mxgpio.state ] || echo "card 58" > mxgpio.state
    for slave in $(awk '$1 == "card" { print $2 }' mxgpio.state); do
        csharp -e "string key = @\"HKEY_LOCAL_MACHINE\\Software\\Selmeria\\VellaNo\", name = \"ModeOfBoard$((0x$slave - 0x58))\";
            if (Microsoft.Win32.Registry.GetValue(key, name, null) == null) Microsoft.Win32.Registry.SetValue(key, name, 1);"
    done
    exec mono scm.exe ;;
install)
    cd "$service"
    PATH="$root/stubs/cmd:$PATH" exec mono /usr/lib/mono/4.5/installutil.exe VellaNoSvc.exe ;;
*)
    sed -n '2,5p' "$0"
    exit 2 ;;
esac
